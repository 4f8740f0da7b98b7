/*
 * Binds Home's RongheShuoming screen: an image and two text fields, then a Panel_7 frame and a
 * transparent tab button.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_RongheShuoming : GComponent
	{
		public const string URL = "ui://d5tdyxmsnnsm8j";

		public GImage m_n4;
		public GTextField m_t1;
		public GTextField m_n2;
		public UI_Panel_7 m_frame;
		public UI_Btn_Home_Tab_Transparent m_btn_yongbing;

		public static UI_RongheShuoming CreateInstance()
		{
			return (UI_RongheShuoming)UIPackage.CreateObject("Home","RongheShuoming");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n4 = (GImage)GetChildAt(0);
			m_t1 = (GTextField)GetChildAt(1);
			m_n2 = (GTextField)GetChildAt(2);
			// Unlike most screens here, the frame is not child 0, so its index comes after the
			// three content children.
			m_frame = (UI_Panel_7)GetChildAt(3);
			m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(4);
		}
	}
}
