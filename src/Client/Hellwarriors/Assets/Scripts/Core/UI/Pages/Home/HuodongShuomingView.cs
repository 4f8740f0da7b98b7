/*
 * Shows the description window over a translucent mask; its Yongbing button raises
 * closeAboveHomeSignal, which the mediator forwards.
 */
using UnityEngine;
using Home;

public class HuodongShuomingView : BaseUiView 
{
	public Signal closeAboveHomeSignal = new Signal();			// 关闭关主上面的页面信号
	
	private UI_HuodongShuoming m_main;

	public override void OnCreate()
	{
		m_main = (UI_HuodongShuoming)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
		m_main.m_btn_yongbing.onClick.Add(closeAboveHomeSignal.Dispatch);
	}
}
