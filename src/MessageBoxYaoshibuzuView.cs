/*
 * A notice window whose controller page and count text come from three int show arguments; its
 * only button closes it.
 */
using FairyGUI;
using Home;
using HoundThemeData;

public class MessageBoxYaoshibuzuView : BaseUiView
{
    private UI_MessageBoxYaoshibuzu m_main;

    public override void OnCreate()
    {
        m_main = (UI_MessageBoxYaoshibuzu)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMaskFullScreen");
        m_main.m_btn_confirm.onClick.Add(OnOk);
    }

    public override void OnShow()
    {
        base.OnShow();
        // args[0] picks the type page; args[1] and args[2] print as a pair, so 2 and 5 show 2/5.
        // All three must be boxed ints.
        m_main.m_ctrl_type.selectedIndex = (int)args[0];
        m_main.m_text_count.text = string.Format("{0}/{1}", (int)args[1], (int)args[2]);
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    private void OnOk()
    {
        ui.CloseWindow("MessageBoxYaoshibuzu");
    }
}
