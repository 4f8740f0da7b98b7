/*
 * Wraps Home's Panel_7 label, caching a graph and a full-screen close button; it serves as the
 * frame of UI_RongheShuoming.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_Panel_7 : GLabel
	{
		public const string URL = "ui://d5tdyxmsnnsm8k";

		public GGraph m_n3;
		public UI_Btn_Close_FullScreen m_closeButton;

		public static UI_Panel_7 CreateInstance()
		{
			return (UI_Panel_7)UIPackage.CreateObject("Home","Panel_7");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n3 = (GGraph)GetChildAt(0);
			// The cast assumes the second child is a UI_Btn_Close_FullScreen.
			m_closeButton = (UI_Btn_Close_FullScreen)GetChildAt(1);
		}
	}
}
