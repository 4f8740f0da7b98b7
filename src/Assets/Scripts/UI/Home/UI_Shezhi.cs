/*
 * Binds Home's Shezhi screen, the largest layout here: four controllers and twenty children. These
 * cover three tabs, toggles for music, sound and two languages, a list, an announcement label, a
 * cheats button and three groups. Everything is cached once, right after the base build, by
 * controller index and child index.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_Shezhi : GComponent
	{
		public const string URL = "ui://d5tdyxmspjp9om";

		public Controller m_ctrl_state;
		public Controller m_ctrl_language;
		public Controller m_ctrl_cheats;
		public Controller m_ctrl_showLanguage;
		public UI_Panel_13 m_frame;
		public UI_Btn_Tab m_tab_gonggao;
		public UI_Btn_Tab m_tab_shezhi;
		public UI_Btn_Tab m_tab_lianxi;
		public GImage m_n14;
		public GTextField m_n5;
		public GTextField m_n6;
		public GTextField m_n7;
		public GTextField m_n8;
		public UI_Btn_V_Check m_btn_music;
		public UI_Btn_V_Check m_btn_sound;
		public UI_Btn_V_Check m_btn_chinese;
		public UI_Btn_V_Check m_btn_english;
		public GGroup m_shezhiGroup;
		public GList m_n32;
		public GGroup m_lianxiwomenGroup;
		public UI_LabelGonggao m_label_gonggao;
		public UI_Btn_Yellow m_btn_cheats;
		public GGroup m_gonggaoGroup;
		public UI_Btn_Home_Tab_Transparent m_btn_zhucheng;

		public static UI_Shezhi CreateInstance()
		{
			return (UI_Shezhi)UIPackage.CreateObject("Home","Shezhi");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The four controllers, at indices 0 to 3, are read from a list separate from the
			// children's.
			m_ctrl_state = GetControllerAt(0);
			m_ctrl_language = GetControllerAt(1);
			m_ctrl_cheats = GetControllerAt(2);
			m_ctrl_showLanguage = GetControllerAt(3);
			m_frame = (UI_Panel_13)GetChildAt(0);
			m_tab_gonggao = (UI_Btn_Tab)GetChildAt(1);
			m_tab_shezhi = (UI_Btn_Tab)GetChildAt(2);
			m_tab_lianxi = (UI_Btn_Tab)GetChildAt(3);
			m_n14 = (GImage)GetChildAt(4);
			m_n5 = (GTextField)GetChildAt(5);
			m_n6 = (GTextField)GetChildAt(6);
			m_n7 = (GTextField)GetChildAt(7);
			m_n8 = (GTextField)GetChildAt(8);
			// The four check buttons sit at indices 9 to 12, and the group at 13 follows them.
			m_btn_music = (UI_Btn_V_Check)GetChildAt(9);
			m_btn_sound = (UI_Btn_V_Check)GetChildAt(10);
			m_btn_chinese = (UI_Btn_V_Check)GetChildAt(11);
			m_btn_english = (UI_Btn_V_Check)GetChildAt(12);
			// Each of the three groups takes a child index like any other object, which is why the
			// indices run without gaps up to 19.
			m_shezhiGroup = (GGroup)GetChildAt(13);
			m_n32 = (GList)GetChildAt(14);
			m_lianxiwomenGroup = (GGroup)GetChildAt(15);
			m_label_gonggao = (UI_LabelGonggao)GetChildAt(16);
			m_btn_cheats = (UI_Btn_Yellow)GetChildAt(17);
			m_gonggaoGroup = (GGroup)GetChildAt(18);
			m_btn_zhucheng = (UI_Btn_Home_Tab_Transparent)GetChildAt(19);
		}
	}
}
