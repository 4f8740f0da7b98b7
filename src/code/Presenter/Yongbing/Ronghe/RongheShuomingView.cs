/*
 * Shows the RongheShuoming window over a translucent mask; its only wired button raises
 * closeAboveHomeSignal for the mediator to forward.
 */
using FairyGUI;
using Home;

public class RongheShuomingView : BaseUiView
{

    private UI_RongheShuoming m_main;

    public Signal closeAboveHomeSignal = new Signal();

    public RongheShuomingView()
        : base()
    {
    }

    public override void OnCreate()
    {
        m_main = (UI_RongheShuoming)ui.RegisiterWindow<MaskZoomWindow>(this, true, WinNames.TranslucentMask);
        m_main.m_btn_yongbing.onClick.Add(closeAboveHomeSignal.Dispatch);
    }
}
