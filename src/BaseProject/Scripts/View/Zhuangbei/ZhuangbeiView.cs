/*
 * Registers the UI_Zhuangbei window behind a translucent mask and makes its frame close button
 * dispatch changeHomeTabSignal with the value 0, which ZhuangbeiMediator relays to the injected
 * ChangeHomeTabSignal.
 */
using FairyGUI;
using HellWarriors.Enum;
using HellWarriors.Exceptions;
using Home;

public class ZhuangbeiView : BaseUiView
{
    public Signal<int> changeHomeTabSignal = new Signal<int>();

    private UI_Zhuangbei m_main;

    public override void OnCreate()
    {
        m_main = (UI_Zhuangbei)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");

        OnCreateZhuangbei();
    }

    public override void OnShow()
    {
        base.OnShow();

    }

    public override void OnShown()
    {
        base.OnShown();

        OnShowZhuangbei();
    }

    private void OnCreateZhuangbei()
    {
        m_main.m_frame.m_closeButton.onClick.Add(delegate()
        {
            // The argument 0 reaches ChangeHomeTabSignal listeners unchanged.
            changeHomeTabSignal.Dispatch(0);
        });
    }

    private void OnShowZhuangbei()
    {

    }
}
