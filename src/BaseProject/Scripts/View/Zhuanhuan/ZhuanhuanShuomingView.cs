/*
 * Registers the UI_ZhuanhuanShuoming window and makes its m_btn_yongbing button dispatch
 * closeAboveHomeSignal, which ZhuanhuanShuomingMediator relays to the injected
 * CloseAboveHomeSignal.
 */
using FairyGUI;
using HellWarriors.Exceptions;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using Home;

public class ZhuanhuanShuomingView : BaseUiView
{
    private UI_ZhuanhuanShuoming m_main;

    public Signal closeAboveHomeSignal = new Signal();

    public override void OnCreate()
    {
        m_main = (UI_ZhuanhuanShuoming)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");

        m_main.m_btn_yongbing.onClick.Add(closeAboveHomeSignal.Dispatch);
    }
}
