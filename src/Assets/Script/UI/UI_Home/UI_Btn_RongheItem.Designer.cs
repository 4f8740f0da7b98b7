namespace Home
{
	public class UI_Btn_RongheItem : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsnnsm8h";

		public FairyGUI.Controller m_ctrl_pos;
		public FairyGUI.Controller m_ctrl_hero_exist;
		public FairyGUI.Controller m_ctrl_state;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n8;
		public UI_Label_Yongbing m_icon;
		public FairyGUI.GTextField m_text_name;
		public FairyGUI.GTextField m_text_tianfu_level_all;
		public FairyGUI.GTextField m_text_tianfu_level_min_name;
		public FairyGUI.GTextField m_text_tianfu_level_min_level;
		public FairyGUI.GImage m_n13;
		public FairyGUI.GTextField m_text_tianfu_level_to;
		public FairyGUI.GGroup m_ronghe_hou_group;
		public FairyGUI.GGroup m_hero_first_group;
		public FairyGUI.GGroup m_ronghe_qian_group;
		public FairyGUI.GImage m_n17;
		public FairyGUI.GTextField m_text_tainfu_level_selected;
		public FairyGUI.GGroup m_ronghe_hou_group_2;
		public FairyGUI.GGroup m_hero_second_group;
		public FairyGUI.GGroup m_hero_exist_group;
		public FairyGUI.GImage m_n18;
		public FairyGUI.GTextField m_n10;
		public FairyGUI.GTextField m_n11;
		public FairyGUI.GGroup m_hero_not_exist_group;

		public UI_Btn_RongheItem()
		{
		}

		public static UI_Btn_RongheItem CreateInstance()
		{
			return (UI_Btn_RongheItem)FairyGUI.UIPackage.CreateObject("Home", "Btn_RongheItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_pos = GetControllerAt(0);
			m_ctrl_hero_exist = GetControllerAt(1);
			m_ctrl_state = GetControllerAt(2);
			m_n1 = (FairyGUI.GImage)GetChildAt(0);
			m_n8 = (FairyGUI.GImage)GetChildAt(1);
			m_icon = (UI_Label_Yongbing)GetChildAt(2);
			m_text_name = (FairyGUI.GTextField)GetChildAt(3);
			m_text_tianfu_level_all = (FairyGUI.GTextField)GetChildAt(4);
			m_text_tianfu_level_min_name = (FairyGUI.GTextField)GetChildAt(5);
			m_text_tianfu_level_min_level = (FairyGUI.GTextField)GetChildAt(6);
			m_n13 = (FairyGUI.GImage)GetChildAt(7);
			m_text_tianfu_level_to = (FairyGUI.GTextField)GetChildAt(8);
			m_ronghe_hou_group = (FairyGUI.GGroup)GetChildAt(9);
			m_hero_first_group = (FairyGUI.GGroup)GetChildAt(10);
			m_ronghe_qian_group = (FairyGUI.GGroup)GetChildAt(11);
			m_n17 = (FairyGUI.GImage)GetChildAt(12);
			m_text_tainfu_level_selected = (FairyGUI.GTextField)GetChildAt(13);
			m_ronghe_hou_group_2 = (FairyGUI.GGroup)GetChildAt(14);
			m_hero_second_group = (FairyGUI.GGroup)GetChildAt(15);
			m_hero_exist_group = (FairyGUI.GGroup)GetChildAt(16);
			m_n18 = (FairyGUI.GImage)GetChildAt(17);
			m_n10 = (FairyGUI.GTextField)GetChildAt(18);
			m_n11 = (FairyGUI.GTextField)GetChildAt(19);
			m_hero_not_exist_group = (FairyGUI.GGroup)GetChildAt(20);
		}
	}
}
