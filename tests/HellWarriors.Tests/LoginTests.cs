/*
 * Drives a GameBoot from start through the update step to the Login window and checks what the
 * player sees there. Each test boots its own game and runs scripted commands such as waits and
 * clicks by path. It then reads both the text log those commands return and the live FGUIManager,
 * DataManager and DbManager singletons.
 */
using FairyGUI;
using GallaTra.Message;
using HellWarriors.Enum;
using Login;
using UnityPlayer;

// From Update to the Login screen: the update check, the loading, the server list and the notice.
[Collection("Game")]
public class LoginTests
{
	FGUIManager ui { get { return FGUIManager.Instance; } }

	/// <summary>
	/// True only when the pref is exactly "chinese"; any other value, including an unset one,
	/// selects the English texts.
	/// </summary>
	static bool Chinese { get { return UnityEngine.PlayerPrefs.GetString("language") == "chinese"; } }

	static string ServerName(int id)
	{
		return Chinese ? id + "区" : "Server " + id;
	}

	static GameBoot BootToLogin()
	{
		GameBoot game = new GameBoot();
		// Ten game seconds is what the tests calling this allow for the update and loading to
		// reach Login.
		game.Run("wait 10");
		return game;
	}

	[Fact]
	public void UpdateReachesLogin()
	{
		GameBoot game = BootToLogin();
		string log = game.output.ToString();
		// IndexOf gives -1 for a missing entry, so this also fails when "+ Update" or "- Update"
		// never appears; the log becomes the failure message.
		Assert.True(log.IndexOf("+ Update") >= 0 && log.IndexOf("+ Update") < log.IndexOf("- Update"), log);
		Assert.True(log.IndexOf("- Update") < log.IndexOf("+ Login"), log);
		Assert.True(ui.IsInShow("Login"));
		Assert.NotNull(DataManager.Instance.GetData<GameGlobal>());
	}

	[Fact]
	public void ServerListShowsEveryServerWithItsState()
	{
		GameBoot game = BootToLogin();
		// The notice sits on top of Login, so it is closed before the server button can be
		// clicked.
		Assert.Contains("+ Server", game.Run("click Gonggao/frame/closeButton", "click Login/btn_serverItem"));
		GList list = (GList)Player.Find("Server/server/allList");
		Assert.Equal(3, list.numItems);
		int closed = 0;
		for (int i = 0; i < 3; i++)
		{
			UI_Btn_ServerItem item = (UI_Btn_ServerItem)list.GetChildAt(i);
			MsgGameServer server = (MsgGameServer)item.data;
			Assert.Equal(ServerName(i + 1), item.title);
			Assert.Equal(server.isOpened ? 0 : 1, item.m_label_state.m_ctrl_state.selectedIndex);
			Assert.Equal(server.isOpened ? "0ms" : "", item.m_text_ping.text);
			closed += server.isOpened ? 0 : 1;
		}
		Assert.Equal(1, closed);
	}

	// The server entered last is the one the next start on the same data folder shows.
	[Fact]
	public void ChoosingAServerShowsItOnLoginAndTheNextStart()
	{
		GameBoot game = BootToLogin();
		UI_Login login = (UI_Login)ui.GetWindow("Login").contentPane;
		Assert.Equal(ServerName(1), login.m_btn_serverItem.title);
		Assert.Contains("- Server", game.Run("click Gonggao/frame/closeButton", "click Login/btn_serverItem", "click Server/server/allList/1"));
		Assert.Equal(ServerName(2), login.m_btn_serverItem.title);
		Assert.Contains("btn_serverItem: " + ServerName(2), game.Run("show"));
		game.Run("click Login/btn_login", "wait 3");
		System.IO.StringWriter next = new System.IO.StringWriter();
		// A second Player on the same data path starts from what the first one saved, so it must
		// show server 2 rather than the default server 1.
		Player second = new Player(next, UnityEngine.UnityHost.dataPath);
		second.Run("wait 10");
		second.Run("show");
		Assert.Contains("btn_serverItem: " + ServerName(2), next.ToString());
	}

	[Fact]
	public void TheNoticeShowsOverLogin()
	{
		GameBoot game = BootToLogin();
		string notice = Chinese ? "欢迎来到地狱勇士！" : "Welcome to Hell Warriors!";
		Assert.True(ui.IsInShowTop("Gonggao"));
		Assert.Contains(notice, game.Run("show"));
		Assert.Equal(notice, UnityEngine.PlayerPrefs.GetString("gonggaoContent"));
		game.Run("click Gonggao/frame/closeButton");
		Assert.False(ui.IsInShow("Gonggao"));
		Assert.True(ui.IsInShow("Login"));
	}

	[Fact]
	public void UnreachableUpdateServerShowsServerClose()
	{
		GameBoot game = new GameBoot(false);
		game.Run("wait 5");
		Assert.True(ui.IsInShow("MessageBox"), game.output.ToString());
		Assert.False(ui.IsInShow("Login"));
		string text = DbManager.Instance.Get<HellWarriorsBase.Table.DictLanguageText>((int)EnumLanguageTextId.serverClose).name;
		// Contains with an empty string always passes, so the text must be non-empty for the next
		// check to mean anything.
		Assert.NotEqual("", text);
		Assert.Contains(text, game.Run("show"));
	}
}
