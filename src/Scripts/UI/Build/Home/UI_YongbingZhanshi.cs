/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	/// <summary>
	/// Binds one controller and seventeen children of the YongbingZhanshi component. Here the frame
	/// panel is child 13, placed after the content rather than first.
	/// </summary>
	public class UI_YongbingZhanshi : GComponent
	{
		public const string URL = "ui://d5tdyxmso457f3";

		public Controller m_ctrl_quality;
		public GImage m_n1;
		public GTextField m_text_name;
		public GImage m_n2;
		public GTextField m_text_desc;
		public GImage m_n0;
		public GGraph m_role_root;
		public GImage m_n30;
		public GImage m_n33;
		public GImage m_n3;
		public GTextField m_n19;
		public GImage m_n20;
		public GTextField m_text_tianfudian;
		public GList m_list;
		public UI_Panel_9 m_frame;
		public UI_Label_Skill m_btn_skill_1;
		public UI_Label_Skill m_btn_skill_2;
		public UI_Label_Skill m_btn_skill_3;

		public static UI_YongbingZhanshi CreateInstance()
		{
			// Creates the Home package's YongbingZhanshi component. The cast throws on a type
			// mismatch.
			return (UI_YongbingZhanshi)UIPackage.CreateObject("Home","YongbingZhanshi");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The quality controller is controller 0, indexed separately from the child list.
			m_ctrl_quality = GetControllerAt(0);
			// Child indices run from 0 to 16. The field order mirrors the layout's child order.
			m_n1 = (GImage)GetChildAt(0);
			m_text_name = (GTextField)GetChildAt(1);
			m_n2 = (GImage)GetChildAt(2);
			m_text_desc = (GTextField)GetChildAt(3);
			m_n0 = (GImage)GetChildAt(4);
			m_role_root = (GGraph)GetChildAt(5);
			m_n30 = (GImage)GetChildAt(6);
			m_n33 = (GImage)GetChildAt(7);
			m_n3 = (GImage)GetChildAt(8);
			m_n19 = (GTextField)GetChildAt(9);
			m_n20 = (GImage)GetChildAt(10);
			m_text_tianfudian = (GTextField)GetChildAt(11);
			m_list = (GList)GetChildAt(12);
			// The frame is at index 13, so it is bound after the list and text it follows in the
			// layout, not at index 0 as in the other panels.
			m_frame = (UI_Panel_9)GetChildAt(13);
			// The three UI_Label_Skill children at indices 14 to 16 share a type. Their slot
			// numbers depend only on this order.
			m_btn_skill_1 = (UI_Label_Skill)GetChildAt(14);
			m_btn_skill_2 = (UI_Label_Skill)GetChildAt(15);
			m_btn_skill_3 = (UI_Label_Skill)GetChildAt(16);
		}
	}
}
