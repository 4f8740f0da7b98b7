/*
 * Binds Home's QuitConfirm dialog, caching by child index after the layout is built: a UI_Panel_6
 * frame, two text fields, and cancel and confirm buttons.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_QuitConfirm : GComponent
	{
		public const string URL = "ui://d5tdyxmsif90br";

		public UI_Panel_6 m_frame;
		public GTextField m_n1;
		public GTextField m_n2;
		public UI_Btn_X m_btn_canel;
		public UI_Btn_V m_btn_ok;

		public static UI_QuitConfirm CreateInstance()
		{
			return (UI_QuitConfirm)UIPackage.CreateObject("Home","QuitConfirm");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The object at index 0 must have been created as UI_Panel_6, or this cast throws.
			m_frame = (UI_Panel_6)GetChildAt(0);
			m_n1 = (GTextField)GetChildAt(1);
			m_n2 = (GTextField)GetChildAt(2);
			m_btn_canel = (UI_Btn_X)GetChildAt(3);
			m_btn_ok = (UI_Btn_V)GetChildAt(4);
		}
	}
}
