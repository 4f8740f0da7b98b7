/*
 * Confirm dialog that stores the ConfirmBoxObject passed as args[0] on each show and runs its onOk
 * or onCancel callback when a button is pressed; the close button acts as cancel. Neither handler
 * closes the window, and a missing object or callback makes a press do nothing.
 */
using FairyGUI;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;

public class ChuansongConfirmView : BaseUiView
{
    private Home.UI_ChuansongConfirm m_main;
    private ConfirmBoxObject confirmBoxObject;

    public override void OnCreate()
    {
        m_main = ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMaskFullScreen") as Home.UI_ChuansongConfirm;
        m_main.m_btn_canel.onClick.Add(OnCanel);
        m_main.m_btn_ok.onClick.Add(OnOk);
        m_main.m_frame.m_closeButton.onClick.Add(OnCanel);
    }

    public override void OnShow()
    {
        base.OnShow();
        ConfirmBoxObject confirmBoxObject = args[0] as ConfirmBoxObject;
        this.confirmBoxObject = confirmBoxObject;
    }

	public override void OnShown()
	{
        base.OnShown();
	}

	void OnCanel()
	{
		if (confirmBoxObject != null && confirmBoxObject.onCancel != null)
		{
			confirmBoxObject.onCancel();
		}
	}

	void OnOk()
	{
		if (confirmBoxObject != null && confirmBoxObject.onOk != null)
		{
			confirmBoxObject.onOk();
		}
	}
}
