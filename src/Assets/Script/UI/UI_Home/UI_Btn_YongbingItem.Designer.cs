namespace Home
{
	public class UI_Btn_YongbingItem : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmstmrnfi";

		public FairyGUI.Controller m_button;
		public FairyGUI.Controller m_ctrl_change;
		public FairyGUI.GImage m_n20;
		public FairyGUI.GLoader m_icon;
		public FairyGUI.GTextField m_title;
		public FairyGUI.GImage m_n22;

		public UI_Btn_YongbingItem()
		{
		}

		public static UI_Btn_YongbingItem CreateInstance()
		{
			return (UI_Btn_YongbingItem)FairyGUI.UIPackage.CreateObject("Home", "Btn_YongbingItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_ctrl_change = GetControllerAt(1);
			m_n20 = (FairyGUI.GImage)GetChildAt(0);
			m_icon = (FairyGUI.GLoader)GetChildAt(1);
			m_title = (FairyGUI.GTextField)GetChildAt(2);
			m_n22 = (FairyGUI.GImage)GetChildAt(3);
		}
	}
}
