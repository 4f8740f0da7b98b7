/*
 * Button from the Home package with three controllers, m_ctrl_state, m_ctrl_selected and
 * m_ctrl_draging, and seven children bound by display index 0 to 6, among them m_text_id, a
 * UI_Label_Yongbing icon and two groups.
 */
namespace Home
{
	public class UI_ZhenrongItem : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmslrfu1bu";

		public FairyGUI.Controller m_ctrl_state;
		public FairyGUI.Controller m_ctrl_selected;
		public FairyGUI.Controller m_ctrl_draging;
		public FairyGUI.GImage m_n66;
		public FairyGUI.GImage m_n65;
		public FairyGUI.GTextField m_text_id;
		public FairyGUI.GImage m_n68;
		public FairyGUI.GGroup m_n71;
		public UI_Label_Yongbing m_icon;
		public FairyGUI.GGroup m_group_hero;

		public static UI_ZhenrongItem CreateInstance()
		{
			return (UI_ZhenrongItem)FairyGUI.UIPackage.CreateObject("Home","ZhenrongItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The three controllers are bound by position 0 to 2 in the controller list; none is
			// cast, so a reorder in the layout would swap them without an error.
			m_ctrl_state = GetControllerAt(0);
			m_ctrl_selected = GetControllerAt(1);
			m_ctrl_draging = GetControllerAt(2);
			m_n66 = (FairyGUI.GImage)GetChildAt(0);
			m_n65 = (FairyGUI.GImage)GetChildAt(1);
			m_text_id = (FairyGUI.GTextField)GetChildAt(2);
			m_n68 = (FairyGUI.GImage)GetChildAt(3);
			m_n71 = (FairyGUI.GGroup)GetChildAt(4);
			m_icon = (UI_Label_Yongbing)GetChildAt(5);
			m_group_hero = (FairyGUI.GGroup)GetChildAt(6);
		}
	}
}
