/*
 * Component from the Home package with two controllers, m_ctrl_team and m_ctrl_tiaozheng, and
 * sixteen children bound by display index 0 to 15. Four UI_Btn_Tab buttons at 2 to 5 are kept as
 * separate fields, followed by the group m_n8, a list and several buttons, with the m_popupArea
 * graph last at 15.
 */
namespace Home
{
	public class UI_Zhenrong : FairyGUI.GComponent
	{
		public const string URL = "ui://d5tdyxmsj84x73";

		public FairyGUI.Controller m_ctrl_team;
		public FairyGUI.Controller m_ctrl_tiaozheng;
		public FairyGUI.GImage m_n105;
		public UI_Panel_3 m_frame;
		public UI_Btn_Tab m_btn_team_1;
		public UI_Btn_Tab m_btn_team_2;
		public UI_Btn_Tab m_btn_team_3;
		public UI_Btn_Tab m_btn_team_4;
		public FairyGUI.GGroup m_n8;
		public UI_Btn_Fenglinhuoshan_1 m_btn_fenglinhuoshan;
		public UI_Label_Hero_Jineng m_label_jineng;
		public FairyGUI.GImage m_n51;
		public FairyGUI.GList m_list;
		public UI_Btn_Red m_btn_xiazhen;
		public UI_Btn_Yellow m_btn_tiaozheng;
		public UI_Btn_Green m_btn_genghuanyongbing;
		public UI_Btn_Home_Tab_Transparent m_btn_yongbing;
		public FairyGUI.GGraph m_popupArea;

		public static UI_Zhenrong CreateInstance()
		{
			return (UI_Zhenrong)FairyGUI.UIPackage.CreateObject("Home","Zhenrong");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Both controllers have the same type, so their order in the controller list, 0 then
			// 1, is the only thing that tells them apart.
			m_ctrl_team = GetControllerAt(0);
			m_ctrl_tiaozheng = GetControllerAt(1);
			m_n105 = (FairyGUI.GImage)GetChildAt(0);
			m_frame = (UI_Panel_3)GetChildAt(1);
			m_btn_team_1 = (UI_Btn_Tab)GetChildAt(2);
			m_btn_team_2 = (UI_Btn_Tab)GetChildAt(3);
			m_btn_team_3 = (UI_Btn_Tab)GetChildAt(4);
			m_btn_team_4 = (UI_Btn_Tab)GetChildAt(5);
			// m_n8 is a group and still counts as a child, so it takes index 6 and every later
			// child follows it.
			m_n8 = (FairyGUI.GGroup)GetChildAt(6);
			m_btn_fenglinhuoshan = (UI_Btn_Fenglinhuoshan_1)GetChildAt(7);
			m_label_jineng = (UI_Label_Hero_Jineng)GetChildAt(8);
			m_n51 = (FairyGUI.GImage)GetChildAt(9);
			m_list = (FairyGUI.GList)GetChildAt(10);
			m_btn_xiazhen = (UI_Btn_Red)GetChildAt(11);
			m_btn_tiaozheng = (UI_Btn_Yellow)GetChildAt(12);
			m_btn_genghuanyongbing = (UI_Btn_Green)GetChildAt(13);
			m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(14);
			m_popupArea = (FairyGUI.GGraph)GetChildAt(15);
		}
	}
}
