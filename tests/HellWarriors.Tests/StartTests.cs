/// <summary>
/// Boots a game five seconds in and checks window manager behaviour: Logo giving way to Cover, a
/// forced show rerunning with new arguments, and a frame's close button hiding a window through
/// FGUIManager. The last test swaps in ProbeView as the window's view, so its OnHide override
/// records that the manager called it.
/// </summary>
[Collection("Game")]
public class StartTests
{
	FGUIManager ui { get { return FGUIManager.Instance; } }

	[Fact]
	public void BootShowsLogoThenCover()
	{
		GameBoot game = new GameBoot();
		game.Run("wait 5");
		string log = game.output.ToString();
		Assert.True(log.IndexOf("+ Logo") >= 0 && log.IndexOf("+ Logo") < log.IndexOf("+ Cover"), log);
		Assert.Contains("- Logo", log);
		Assert.True(ui.IsInShow("Cover"));
		Assert.False(ui.IsInShow("Logo"));
	}

	[Fact]
	public void ShowWindowForceRunsTheShowAgain()
	{
		GameBoot game = new GameBoot();
		game.Run("wait 5");
		ui.ShowWindowForce("PopupMessage", 1, "a");
		// The second forced show replaces the first one's text even though the window is already
		// open.
		ui.ShowWindowForce("PopupMessage", 1, "b");
		Assert.True(ui.IsInShow("PopupMessage"));
		Assert.Equal("b", ((Common.UI_PopupMessage)ui.GetWindow("PopupMessage").contentPane).m_label_message_1.title);
	}

	[Fact]
	public void FrameCloseButtonClosesThroughTheManager()
	{
		GameBoot game = new GameBoot();
		game.Run("wait 5");
		ui.ShowWindow("Gonggao", new GallaTra.Message.MsgGonggao { content = "notice" });
		game.Run("wait 0.1");
		Assert.True(ui.IsInShow("Gonggao"));
		ProbeView probe = new UnityEngine.GameObject("Probe").AddComponent<ProbeView>();
		ui.GetWindow("Gonggao").view = probe;
		string log = game.Run("click Gonggao/frame/closeButton");
		Assert.Contains("- Gonggao", log);
		Assert.False(ui.IsInShow("Gonggao"));
		Assert.True(probe.hidden);
	}

	class ProbeView : BaseUiView
	{
		public bool hidden;

		public override void OnHide()
		{
			hidden = true;
		}
	}
}
