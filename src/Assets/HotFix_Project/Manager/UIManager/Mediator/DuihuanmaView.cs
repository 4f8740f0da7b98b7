/*
 * Code entry dialog: each show clears the text field, the paste button copies the system clipboard
 * into it, and send passes the text to RequestDuihuanma and closes the Duihuanma window. The close
 * button dispatches changeHomeTabSignal with 0.
 */
using FairyGUI;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;

public class DuihuanmaView : BaseUiView
{
    private Home.UI_Duihuanma m_main;

    public Signal<int> changeHomeTabSignal = new Signal<int>();

	public override void OnCreate()
	{
        m_main = ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask") as Home.UI_Duihuanma;
		m_main.m_frame.m_closeButton.onClick.Add(() =>
		{
            changeHomeTabSignal.Dispatch(0);
		});
		m_main.m_btn_send.onClick.Add(OnSendDuihuanma);
		m_main.m_btn_paste.onClick.Add(OnPauseDuihuanma);
	}

    public override void OnShow()
    {
        base.OnShow();
        m_main.m_text_code.text = null;
    }

    void OnSendDuihuanma()
    {
        var request = new RequestDuihuanma();
        request.Request(m_main.m_text_code.text);
        ui.CloseWindow("Duihuanma");
    }

    void OnPauseDuihuanma()
    {
        string str = GUIUtility.systemCopyBuffer;
        m_main.m_text_code.text = str;
    }
}
