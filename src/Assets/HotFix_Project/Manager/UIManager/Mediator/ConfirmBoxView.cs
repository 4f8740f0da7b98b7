/*
 * Generic confirm dialog filled on each show from the ConfirmBoxObject in args[0]: title, content
 * text and both button captions. The left and close buttons cancel and the right button confirms;
 * each closes the ConfirmBox window first and then runs the matching callback if set.
 */
using FairyGUI;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;

public class ConfirmBoxView : BaseUiView
{
	private Common.UI_ConfirmBox m_main;
	private ConfirmBoxObject confirmBoxObject;

	public override void OnCreate()
	{
		m_main = ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMaskFullScreen") as Common.UI_ConfirmBox;
		m_main.m_btn_canel.onClick.Add(OnLeftButton);
		m_main.m_btn_confirm.onClick.Add(OnRightButton);
		m_main.m_frame.m_closeButton.onClick.Add(OnLeftButton);
	}

	public override void OnShow()
	{
		base.OnShow();
		ConfirmBoxObject confirmBoxObject = args[0] as ConfirmBoxObject;
		// An empty or null title keeps the frame's previous title; args[0] must be a
		// ConfirmBoxObject, since it is used here without a null check.
		if (!string.IsNullOrEmpty(confirmBoxObject.Title))
		{
			m_main.m_frame.title = confirmBoxObject.Title;
		}
		m_main.m_text_desc.text = confirmBoxObject.Content;
		m_main.m_btn_canel.title = confirmBoxObject.cancel;
		m_main.m_btn_confirm.title = confirmBoxObject.ok;
		this.confirmBoxObject = confirmBoxObject;
	}

	public override void OnShown()
	{
		base.OnShown();
	}

	void OnLeftButton()
	{
		ui.CloseWindow("ConfirmBox");
		if (confirmBoxObject != null && confirmBoxObject.onCancel != null)
		{
			confirmBoxObject.onCancel();
		}
	}

	void OnRightButton()
	{
		ui.CloseWindow("ConfirmBox");
		if (confirmBoxObject != null && confirmBoxObject.onOk != null)
		{
			confirmBoxObject.onOk();
		}
	}
}
