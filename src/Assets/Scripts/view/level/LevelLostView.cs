/*
 * Shows the level-lost window over a translucent mask; once shown it stops the "music" bus, plays
 * the lost track and starts the auto animation. The back button closes the window and then
 * dispatches backSignal, which LevelLostMediator forwards.
 */
using UnityEngine;
using Home;
using strange.extensions.signal.impl;

public class LevelLostView : BaseUiView
{
	private UI_LevelLost m_main;
    public Signal backSignal = new Signal();

	public override void OnCreate ()
	{
		m_main = ui.RegisiterWindow<MaskWindow> (this, true, "TranslucentMask") as UI_LevelLost;

        m_main.m_btn_back.onClick.Add(() =>
        {
            ui.CloseWindow("LevelLost");
            backSignal.Dispatch();
        });
	}

	public override void OnShow ()
	{
		base.OnShow ();
	}

	public override void OnShown ()
	{
		base.OnShown ();

        DarkTonic.MasterAudio.MasterAudio.StopBus("music");
		DarkTonic.MasterAudio.MasterAudio.PlaySound ("music_battle_lost", 1.0f, null, 0, null);
        m_main.m_anim_auto.Play();
	}
}
