/*
 * Label item from the Home package with two controllers, m_ctrl_type and m_ctrl_new, and seven
 * children, of which m_hero_group at 2 and m_prop_group at 6 are groups bound like any other
 * child.
 */
namespace Home
{
	public class UI_ZhanlipinItem : FairyGUI.GLabel
	{
		public const string URL = "ui://d5tdyxmsif90bm";

		public FairyGUI.Controller m_ctrl_type;
		public FairyGUI.Controller m_ctrl_new;
		public UI_Label_Yongbing m_icon;
		public FairyGUI.GTextField m_n11;
		public FairyGUI.GGroup m_hero_group;
		public FairyGUI.GImage m_n3;
		public FairyGUI.GLoader m_icon_prop;
		public FairyGUI.GTextField m_text_prop_count;
		public FairyGUI.GGroup m_prop_group;

		public static UI_ZhanlipinItem CreateInstance()
		{
			return (UI_ZhanlipinItem)FairyGUI.UIPackage.CreateObject("Home","ZhanlipinItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers come from their own list, so GetControllerAt(0) and GetChildAt(0) reach
			// different objects; because both fields are plain Controller with no cast, swapping
			// the two in the layout would swap these fields without any error.
			m_ctrl_type = GetControllerAt(0);
			m_ctrl_new = GetControllerAt(1);
			m_icon = (UI_Label_Yongbing)GetChildAt(0);
			m_n11 = (FairyGUI.GTextField)GetChildAt(1);
			m_hero_group = (FairyGUI.GGroup)GetChildAt(2);
			m_n3 = (FairyGUI.GImage)GetChildAt(3);
			m_icon_prop = (FairyGUI.GLoader)GetChildAt(4);
			m_text_prop_count = (FairyGUI.GTextField)GetChildAt(5);
			m_prop_group = (FairyGUI.GGroup)GetChildAt(6);
		}
	}
}
