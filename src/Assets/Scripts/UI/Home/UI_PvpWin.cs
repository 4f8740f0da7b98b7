/*
 * Binds Home's PvpWin screen with the same child and transition layout as UI_PvpLost, differing
 * only in the package item it creates.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_PvpWin : GComponent
	{
		public const string URL = "ui://d5tdyxmsgf7ghs";

		public GGraph m_n4;
		public GImage m_n5;
		public GTextField m_n6;
		public UI_Btn_Close_FullScreen m_btn_back;
		public Transition m_anim_auto;

		public static UI_PvpWin CreateInstance()
		{
			return (UI_PvpWin)UIPackage.CreateObject("Home","PvpWin");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n4 = (GGraph)GetChildAt(0);
			m_n5 = (GImage)GetChildAt(1);
			m_n6 = (GTextField)GetChildAt(2);
			m_btn_back = (UI_Btn_Close_FullScreen)GetChildAt(3);
			// GetTransitionAt reads its own list, so a layout with no transitions fails here.
			m_anim_auto = GetTransitionAt(0);
		}
	}
}
