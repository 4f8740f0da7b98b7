/*
 * A masked confirm dialog whose text and item icon come entirely from the Args of the
 * ConfirmBoxObject passed first to OnShow. Cancel and Confirm each run their optional callback
 * before closing the window.
 */
using FairyGUI;
using Home;
using HoundThemeData;

public class MaiZiyuanConfirmView : BaseUiView
{
    private UI_MaiZiyuanConfirm m_main;
    private ConfirmBoxObject confirmBoxObject;

    public override void OnCreate()
    {
        m_main = (UI_MaiZiyuanConfirm)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMaskFullScreen");
        m_main.m_btn_canel.onClick.Add(OnCanel);
        m_main.m_btn_confirm.onClick.Add(OnOk);
    }

    public override void OnShow()
    {
        base.OnShow();
        ConfirmBoxObject confirmBoxObject = (ConfirmBoxObject)args[0];
        this.confirmBoxObject = confirmBoxObject;
        // Args layout: 0 a string title, 1 an int cost, 2 an icon name string, 3 a count of any
        // type shown through ToString; wrong types throw on the casts.
        m_main.m_frame.title = (string)confirmBoxObject.Args[0];
        m_main.m_text_cost.text = MathUtil.Simplify1000ToStr((int)confirmBoxObject.Args[1]);

        string iconUrl = (string)confirmBoxObject.Args[2];
        // The icon component is switched to state page 1 before its picture and count are filled.
        m_main.m_icon.m_ctrl_state.selectedIndex = 1;
        m_main.m_icon.m_icon.url = FGUIManager.Instance.GetIconUrl("Home", iconUrl);
        m_main.m_icon.m_text_count.text = confirmBoxObject.Args[3].ToString();
        m_main.m_ctrl_condition.selectedIndex = 1;
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    private void OnCanel()
    {
        // A null object or callback leaves only the close.
        if (confirmBoxObject != null && confirmBoxObject.onCancel != null)
        {
            confirmBoxObject.onCancel();
        }
        ui.CloseWindow("MaiZiyuanConfirm");
    }

    private void OnOk()
    {
        if (confirmBoxObject != null && confirmBoxObject.onOk != null)
        {
            confirmBoxObject.onOk();
        }
        ui.CloseWindow("MaiZiyuanConfirm");
    }
}
