/*
 * Binds Home's WuxianGuanqia screen, caching a countDown controller, a list, a Panel_3 frame and a
 * transparent tab button by index.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_WuxianGuanqia : GComponent
	{
		public const string URL = "ui://d5tdyxmstkrdsx";

		public Controller m_ctrl_countDown;
		public GList m_list;
		public UI_Panel_3 m_frame;
		public UI_Btn_Home_Tab_Transparent m_btn_zhucheng;

		public static UI_WuxianGuanqia CreateInstance()
		{
			return (UI_WuxianGuanqia)UIPackage.CreateObject("Home","WuxianGuanqia");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_countDown = GetControllerAt(0);
			// Here the list is child 0 and the frame child 1, whereas most other screens here put
			// the frame at index 0.
			m_list = (GList)GetChildAt(0);
			m_frame = (UI_Panel_3)GetChildAt(1);
			m_btn_zhucheng = (UI_Btn_Home_Tab_Transparent)GetChildAt(2);
		}
	}
}
