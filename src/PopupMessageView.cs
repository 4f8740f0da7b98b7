/*
 * A transient message whose style is picked by the int first argument: 1 shows plain text with a
 * sound, 2 shows text with fill and stroke colors parsed from HTML color strings. Either style
 * plays its animation and closes the window when it ends; any other value shows nothing and leaves
 * the window open.
 */
using Common;
using FairyGUI;
using FairyGUI.Utils;

public class PopupMessageView : BaseUiView
{
    private UI_PopupMessage m_main;

    public override void OnCreate()
    {
        m_main = (UI_PopupMessage)ui.RegisiterWindow<StaticWindow>(this, false, null);
    }

    public override void OnShow()
    {
        base.OnShow();
    }

    public override void OnShown()
    {
        base.OnShown();
        switch ((int)args[0])
        {
            case 1:
                m_main.m_label_message_1.title = (string)args[1];
                DarkTonic.MasterAudio.MasterAudio.PlaySound("sound_ui_9");
                m_main.m_label_message_1.m_anim.Play(() =>
                {
                    ui.CloseWindow("PopupMessage");
                });
                break;
            case 2:
                m_main.m_label_message_2.title = (string)args[1];
                // args[2] and args[3] are HTML color strings such as #FF0000, used for the text
                // and its outline.
                m_main.m_label_message_2.titleColor = ToolSet.ConvertFromHtmlColor((string)args[2]);
                m_main.m_label_message_2.m_title.strokeColor = ToolSet.ConvertFromHtmlColor((string)args[3]);
                m_main.m_label_message_2.m_anim.Play(() =>
                {
                    ui.CloseWindow("PopupMessage");
                });
                break;
            default:
                break;
        }
    }
}
