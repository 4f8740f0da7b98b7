/*
 * Shows a recharge confirm box. The cancel button runs the onCancel callback and the confirm
 * button runs the onOk callback of the ConfirmBoxObject given as the first show argument.
 */
using FairyGUI;
using Home;

public class RechargeConfirmView : BaseUiView
{
    private UI_RechargeConfirm m_main;
    private ConfirmBoxObject confirmBoxObject;
    public RechargeConfirmView()
    {

    }

    public override void OnCreate()
    {
        m_main = (UI_RechargeConfirm)ui.RegisiterWindow<MaskZoomWindow>(this, true, WinNames.TranslucentMaskFullScreen);
        m_main.m_btn_canel.onClick.Add(OnLeftButton);
        m_main.m_btn_confirm.onClick.Add(OnRightButton);
    }

    public override void OnShow()
    {
        base.OnShow();
        // The object is replaced on each show, so callbacks from an earlier showing are not
        // reused.
        ConfirmBoxObject obj = (ConfirmBoxObject)args[0];
        this.confirmBoxObject = obj;
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    private void OnLeftButton()
    {
        // A null object or callback is skipped, and the window still closes.
        if (confirmBoxObject != null && confirmBoxObject.onCancel != null)
        {
            confirmBoxObject.onCancel();
               
        }
        ui.CloseWindow(WinNames.RechargeConfirm);
    }

    private void OnRightButton()
    {
        if (confirmBoxObject != null && confirmBoxObject.onOk != null)
        {
            confirmBoxObject.onOk();
        }
        ui.CloseWindow(WinNames.RechargeConfirm);
    }
}
