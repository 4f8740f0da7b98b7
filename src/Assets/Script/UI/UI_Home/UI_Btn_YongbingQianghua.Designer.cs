namespace Home
{
	public class UI_Btn_YongbingQianghua : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsnauf43";

		public FairyGUI.Controller m_button;
		public FairyGUI.Controller m_ctrl_condition;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n4;
		public FairyGUI.GTextField m_text_fight;
		public FairyGUI.GTextField m_text_times;
		public FairyGUI.GImage m_n7;

		public UI_Btn_YongbingQianghua()
		{
		}

		public static UI_Btn_YongbingQianghua CreateInstance()
		{
			return (UI_Btn_YongbingQianghua)FairyGUI.UIPackage.CreateObject("Home", "Btn_YongbingQianghua");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_ctrl_condition = GetControllerAt(1);
			m_n1 = (FairyGUI.GImage)GetChildAt(0);
			m_n4 = (FairyGUI.GImage)GetChildAt(1);
			m_text_fight = (FairyGUI.GTextField)GetChildAt(2);
			m_text_times = (FairyGUI.GTextField)GetChildAt(3);
			m_n7 = (FairyGUI.GImage)GetChildAt(4);
		}
	}
}
