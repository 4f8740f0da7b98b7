/*
 * A masked confirm dialog showing the Title, Content and a two-part count from the
 * ConfirmBoxObject passed first to OnShow. Each button calls the object's matching callback when
 * one is set, then closes the window by its registered name.
 */
using FairyGUI;
using Home;
using HoundThemeData;
using System;

public class MaiMianbaoConfirmView : BaseUiView
{
    private UI_MaiMianbaoConfirm m_main;
    private ConfirmBoxObject confirmBoxObject;

    public override void OnCreate()
    {
        m_main = (UI_MaiMianbaoConfirm)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMaskFullScreen");
        m_main.m_btn_canel.onClick.Add(OnCanel);
        m_main.m_btn_confirm.onClick.Add(OnOk);
    }

    public override void OnShow()
    {
        base.OnShow();
        ConfirmBoxObject confirmBoxObject = (ConfirmBoxObject)args[0];
        this.confirmBoxObject = confirmBoxObject;
        m_main.m_frame.title = confirmBoxObject.Title;
        m_main.m_text_desc.text = confirmBoxObject.Content;
        // The two Args print as a pair, so 1 and 5 become 1/5.
        m_main.m_text_buyTimes.text = String.Format("{0}/{1}", confirmBoxObject.Args[0], confirmBoxObject.Args[1]);
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    private void OnCanel()
    {
        // The callback fires first, so it still runs while this dialog is open.
        if (confirmBoxObject != null && confirmBoxObject.onCancel != null)
        {
            confirmBoxObject.onCancel();
        }
        ui.CloseWindow("MaiMianbaoConfirm");
    }

    private void OnOk()
    {
        if (confirmBoxObject != null && confirmBoxObject.onOk != null)
        {
            confirmBoxObject.onOk();
        }
        ui.CloseWindow("MaiMianbaoConfirm");
    }
}
