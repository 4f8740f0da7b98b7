/*
 * Binds Home's RongheChakan panel with a Panel_4 frame, an icon label, a name field, a list and a
 * transparent tab button, all fetched by index after the base build.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_RongheChakan : GComponent
	{
		public const string URL = "ui://d5tdyxmsnnsm8m";

		public UI_Panel_4 m_frame;
		public GImage m_n15;
		public GImage m_n16;
		public UI_Label_Yongbing m_icon;
		public GTextField m_text_name;
		public GList m_list;
		public UI_Btn_Home_Tab_Transparent m_btn_yongbing;

		public static UI_RongheChakan CreateInstance()
		{
			return (UI_RongheChakan)UIPackage.CreateObject("Home","RongheChakan");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_frame = (UI_Panel_4)GetChildAt(0);
			m_n15 = (GImage)GetChildAt(1);
			m_n16 = (GImage)GetChildAt(2);
			m_icon = (UI_Label_Yongbing)GetChildAt(3);
			m_text_name = (GTextField)GetChildAt(4);
			// Only the GList itself is cached; its items are not bound here.
			m_list = (GList)GetChildAt(5);
			m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(6);
		}
	}
}
