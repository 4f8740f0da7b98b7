/*
 * Registers the PvP victory window over a translucent mask, stops the music bus, then plays a
 * victory sound and animation once shown, and closes the window and signals listeners when back is
 * pressed.
 */
using FairyGUI;
using Home;
using DarkTonic.MasterAudio;

public class PvpWinView : BaseUiView
{

    private UI_PvpWin m_main;

    public Signal backSignal = new Signal();

    public PvpWinView()
        : base()
    {
    }

    public override void OnCreate()
    {
        m_main = (UI_PvpWin)ui.RegisiterWindow<MaskWindow>(this, true, WinNames.TranslucentMask);
        m_main.m_btn_back.onClick.Add(() =>
        {
            ui.CloseWindow(WinNames.PvpWin);
            // Dispatch runs after CloseWindow, so listeners react with the window already closed.
            this.backSignal.Dispatch();
        });
    }

    public override void OnShow()
    {
        base.OnShow();
    }

    public override void OnShown()
    {
        base.OnShown();
        MasterAudio.StopBus("music");
        MasterAudio.PlaySound("music_battle_victory");

        m_main.m_anim_auto.Play();
    }
}
