/*
 * A one-button message box filled from the MessageBoxObject in the first show argument; confirming
 * closes the window and then runs the optional onOkButton callback.
 */
using Common;
using FairyGUI;
using HellWarriors.Enum;
using HoundThemeData;

public class MessageBoxView : BaseUiView
{
    private UI_MessageBox m_main;
    private MessageBoxObject messageBoxObject;

    public override void OnCreate()
    {
        m_main = (UI_MessageBox)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMaskFullScreen");
        m_main.m_btn_confirm.onClick.Add(OnOk);
    }


    public override void OnShow()
    {
        base.OnShow();
        MessageBoxObject messageBoxObject = (MessageBoxObject)args[0];
        // A null or empty title leaves whatever title the frame already shows, which may come from
        // an earlier message.
        if (!string.IsNullOrEmpty(messageBoxObject.Title))
        {
            m_main.m_frame.title = messageBoxObject.Title;
        }
        m_main.m_text_desc.text = messageBoxObject.Content;
        this.messageBoxObject = messageBoxObject;
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    private void OnOk()
    {
        // Unlike the confirm dialogs, the window closes before the callback runs.
        ui.CloseWindow("MessageBox");
        if (messageBoxObject != null && messageBoxObject.onOkButton != null)
        {
            messageBoxObject.onOkButton();
        }
    }
}
