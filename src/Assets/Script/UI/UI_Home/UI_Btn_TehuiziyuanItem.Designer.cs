namespace Home
{
	public class UI_Btn_TehuiziyuanItem : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsmglae1dx";

		public FairyGUI.Controller m_ctrl_condition;
		public FairyGUI.GImage m_n16;
		public FairyGUI.GImage m_n24;
		public UI_Label_Prop m_icon;
		public FairyGUI.GTextField m_text_name;
		public FairyGUI.GTextField m_text_desc;
		public FairyGUI.GImage m_n22;
		public FairyGUI.GTextField m_text_cost;

		public UI_Btn_TehuiziyuanItem()
		{
		}

		public static UI_Btn_TehuiziyuanItem CreateInstance()
		{
			return (UI_Btn_TehuiziyuanItem)FairyGUI.UIPackage.CreateObject("Home", "Btn_TehuiziyuanItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_condition = GetControllerAt(0);
			m_n16 = (FairyGUI.GImage)GetChildAt(0);
			m_n24 = (FairyGUI.GImage)GetChildAt(1);
			m_icon = (UI_Label_Prop)GetChildAt(2);
			m_text_name = (FairyGUI.GTextField)GetChildAt(3);
			m_text_desc = (FairyGUI.GTextField)GetChildAt(4);
			m_n22 = (FairyGUI.GImage)GetChildAt(5);
			m_text_cost = (FairyGUI.GTextField)GetChildAt(6);
		}
	}
}
