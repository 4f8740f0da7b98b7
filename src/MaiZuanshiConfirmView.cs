/*
 * A confirm dialog that only stores the ConfirmBoxObject from its first show argument and fills no
 * text; its buttons run the object's optional onCancel or onOk, then close the window.
 */
using FairyGUI;
using Home;
using HoundThemeData;

public class MaiZuanshiConfirmView : BaseUiView
{
    private UI_MaiZuanshiConfirm m_main;
    private ConfirmBoxObject confirmBoxObject;

    public override void OnCreate()
    {
        m_main = (UI_MaiZuanshiConfirm)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMaskFullScreen");
        m_main.m_btn_canel.onClick.Add(OnCanel);
        m_main.m_btn_confirm.onClick.Add(OnOk);
    }

    public override void OnShow()
    {
        base.OnShow();
        // args[0] must be a ConfirmBoxObject or null; null leaves both buttons just closing.
        ConfirmBoxObject confirmBoxObject = (ConfirmBoxObject)args[0];
        this.confirmBoxObject = confirmBoxObject;
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    private void OnCanel()
    {
        if (confirmBoxObject != null && confirmBoxObject.onCancel != null)
        {
            confirmBoxObject.onCancel();
        }
        ui.CloseWindow("MaiZuanshiConfirm");
    }

    private void OnOk()
    {
        if (confirmBoxObject != null && confirmBoxObject.onOk != null)
        {
            confirmBoxObject.onOk();
        }
        ui.CloseWindow("MaiZuanshiConfirm");
    }
}
