namespace Home
{
	public class UI_Btn_Yellow : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsi6hi2t";

		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GTextField m_title;

		public UI_Btn_Yellow()
		{
		}

		public static UI_Btn_Yellow CreateInstance()
		{
			return (UI_Btn_Yellow)FairyGUI.UIPackage.CreateObject("Home", "Btn_Yellow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_n1 = (FairyGUI.GImage)GetChildAt(0);
			m_title = (FairyGUI.GTextField)GetChildAt(1);
		}
	}
}
