namespace Home
{
	public class UI_Btn_YongbingShengji : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsnauf3z";

		public FairyGUI.Controller m_button;
		public FairyGUI.Controller m_ctrl_condition;
		public FairyGUI.Controller m_ctrl_gold;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n4;
		public FairyGUI.GTextField m_text_fight;
		public FairyGUI.GImage m_n5;
		public FairyGUI.GTextField m_text_gold;
		public FairyGUI.GImage m_n9;

		public UI_Btn_YongbingShengji()
		{
		}

		public static UI_Btn_YongbingShengji CreateInstance()
		{
			return (UI_Btn_YongbingShengji)FairyGUI.UIPackage.CreateObject("Home", "Btn_YongbingShengji");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_ctrl_condition = GetControllerAt(1);
			m_ctrl_gold = GetControllerAt(2);
			m_n1 = (FairyGUI.GImage)GetChildAt(0);
			m_n4 = (FairyGUI.GImage)GetChildAt(1);
			m_text_fight = (FairyGUI.GTextField)GetChildAt(2);
			m_n5 = (FairyGUI.GImage)GetChildAt(3);
			m_text_gold = (FairyGUI.GTextField)GetChildAt(4);
			m_n9 = (FairyGUI.GImage)GetChildAt(5);
		}
	}
}
