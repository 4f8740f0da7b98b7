namespace Home
{
	public class UI_Btn_Jiegu : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsruc587";

		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n4;
		public FairyGUI.GTextField m_title;
		public FairyGUI.GTextField m_n1;

		public UI_Btn_Jiegu()
		{
		}

		public static UI_Btn_Jiegu CreateInstance()
		{
			return (UI_Btn_Jiegu)FairyGUI.UIPackage.CreateObject("Home", "Btn_Jiegu");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_n4 = (FairyGUI.GImage)GetChildAt(0);
			m_title = (FairyGUI.GTextField)GetChildAt(1);
			m_n1 = (FairyGUI.GTextField)GetChildAt(2);
		}
	}
}
