/*
 * Shows an announcement window. Once shown, it takes the MsgGonggao passed as the first show
 * argument and writes its content into the window's text field.
 */
using UnityEngine;
using Login;
using FairyGUI;
using GallaTra.Message;

public class GonggaoView : BaseUiView
{
	public Signal openServerListSignal = new Signal();		// 打开服列表窗口
	public Signal<MsgGameServer> enterGameSignal = new Signal<MsgGameServer>();		// 进入游戏

	private UI_Gonggao m_main;
	private MsgGameServer curServer;

	public override void OnCreate()
	{
		m_main = (UI_Gonggao)ui.RegisiterWindow<StaticWindow>(this);
	}

	public override void OnShow()
	{
		base.OnShow();
	}

	public override void OnShown()
	{
		base.OnShown();

		// 公告公共
		MsgGonggao msg = args[0] as MsgGonggao;
		m_main.m_text_content.m_text_content.text = msg.content;
	}
}
