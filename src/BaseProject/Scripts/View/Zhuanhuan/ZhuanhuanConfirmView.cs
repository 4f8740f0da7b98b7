/*
 * Shows a cancel and confirm dialog whose cost text comes from the first entry in Args of the
 * ConfirmBoxObject passed as the window's first argument. The object is kept so each button can
 * call its onCancel or onOk when set, and either button then closes the ZhuanhuanConfirm window.
 */
using FairyGUI;
using HellWarriors.Enum;
using HellWarriors.Exceptions;
using Home;

public class ZhuanhuanConfirmView : BaseUiView
{
    private UI_ZhuanhuanConfirm m_main;

    private ConfirmBoxObject confirmBoxObject;

    public override void OnCreate()
    {
        m_main = (UI_ZhuanhuanConfirm)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMaskFullScreen");

        m_main.m_btn_canel.onClick.Add(OnLeftButton);
        m_main.m_btn_confirm.onClick.Add(OnRightButton);
    }

    public override void OnShow()
    {
        base.OnShow();

        ConfirmBoxObject obj = (ConfirmBoxObject)args[0];
        // Args[0] must hold a boxed int, because the unboxing cast throws for any other type.
        m_main.m_text_cost.text = MathUtil.Simplify1000ToStr((int)obj.Args[0]);

        this.confirmBoxObject = obj;
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    private void OnLeftButton()
    {
        if(confirmBoxObject != null && confirmBoxObject.onCancel != null)
        {
            confirmBoxObject.onCancel();
        }

        ui.CloseWindow("ZhuanhuanConfirm");
    }

    private void OnRightButton()
    {
        if(confirmBoxObject != null && confirmBoxObject.onOk != null)
        {
            confirmBoxObject.onOk();
        }

        ui.CloseWindow("ZhuanhuanConfirm");
    }
}
