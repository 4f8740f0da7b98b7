/*
 * Registers the window over a translucent mask and makes its m_btn_yongbing button dispatch
 * closeAboveHomeSignal, which the mediator forwards to CloseAboveHomeSignal.
 */
using FairyGUI;
using Home;
using strange.extensions.mediation.impl;
using UnityEngine;
using HellWarriorsBase.Table;
using HellWarriors.Enum;

public class YuanliShuomingView : BaseUiView 
{
	private UI_YuanliShuoming m_main;

	public Signal closeAboveHomeSignal = new Signal();

	public override void OnCreate()
	{
		m_main = (UI_YuanliShuoming)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
		m_main.m_btn_yongbing.onClick.Add(closeAboveHomeSignal.Dispatch);
	}
}
