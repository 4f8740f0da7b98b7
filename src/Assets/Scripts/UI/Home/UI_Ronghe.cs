/*
 * Binds Home's Ronghe screen, caching two controllers and thirteen children, including two item
 * slots, several action buttons and two groups. Groups are cached as ordinary children, so they
 * take indices alongside the buttons and images.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_Ronghe : GComponent
	{
		public const string URL = "ui://d5tdyxmsnnsm8g";

		public Controller m_ctrl_condition;
		public Controller m_ctrl_state;
		public UI_Panel_4 m_frame;
		public UI_Btn_Icon m_btn_shuoming;
		public GImage m_n28;
		public GImage m_n29;
		public UI_Btn_RongheItem m_btn_first;
		public UI_Btn_RongheItem m_btn_second;
		public GImage m_n14;
		public UI_Btn_Green_Icon m_btn_ronghe;
		public GGroup m_ronghe_qian_group;
		public UI_Btn_Yellow m_btn_chakan;
		public UI_Btn_Green m_btn_jixu;
		public GGroup m_ronghe_hou_group;
		public UI_Btn_Home_Tab_Transparent m_btn_yongbing;

		public static UI_Ronghe CreateInstance()
		{
			return (UI_Ronghe)UIPackage.CreateObject("Home","Ronghe");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_condition = GetControllerAt(0);
			m_ctrl_state = GetControllerAt(1);
			m_frame = (UI_Panel_4)GetChildAt(0);
			m_btn_shuoming = (UI_Btn_Icon)GetChildAt(1);
			m_n28 = (GImage)GetChildAt(2);
			m_n29 = (GImage)GetChildAt(3);
			// Both slots share the UI_Btn_RongheItem type and are told apart only by their
			// indices, 4 and 5.
			m_btn_first = (UI_Btn_RongheItem)GetChildAt(4);
			m_btn_second = (UI_Btn_RongheItem)GetChildAt(5);
			m_n14 = (GImage)GetChildAt(6);
			m_btn_ronghe = (UI_Btn_Green_Icon)GetChildAt(7);
			// A group counts as a child, so it occupies index 8 and pushes every later child one
			// place back.
			m_ronghe_qian_group = (GGroup)GetChildAt(8);
			m_btn_chakan = (UI_Btn_Yellow)GetChildAt(9);
			m_btn_jixu = (UI_Btn_Green)GetChildAt(10);
			m_ronghe_hou_group = (GGroup)GetChildAt(11);
			m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(12);
		}
	}
}
