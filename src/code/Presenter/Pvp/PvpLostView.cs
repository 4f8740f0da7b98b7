/*
 * Shows the PvP loss popup over a translucent mask. Once shown, it stops the music bus, plays the
 * loss track and starts the auto animation. Its back button closes the PvpLost window before
 * raising backSignal.
 */
using FairyGUI;
using Home;
using DarkTonic.MasterAudio;

public class PvpLostView : BaseUiView
{

    private UI_PvpLost m_main;

    public Signal backSignal = new Signal();

    public PvpLostView()
        : base()
    {
    }

    public override void OnCreate()
    {
        m_main = (UI_PvpLost)ui.RegisiterWindow<MaskWindow>(this, true, WinNames.TranslucentMask);
        m_main.m_btn_back.onClick.Add(() =>
        {
            ui.CloseWindow(WinNames.PvpLost);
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
        MasterAudio.PlaySound("music_battle_lost");

        m_main.m_anim_auto.Play();

    }
}
