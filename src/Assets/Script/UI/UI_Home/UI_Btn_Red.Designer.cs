namespace Home
{
	public class UI_Btn_Red : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsruc58a";

		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n4;
		public FairyGUI.GTextField m_title;

		public UI_Btn_Red()
		{
		}

		public static UI_Btn_Red CreateInstance()
		{
			return (UI_Btn_Red)FairyGUI.UIPackage.CreateObject("Home", "Btn_Red");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_n4 = (FairyGUI.GImage)GetChildAt(0);
			m_title = (FairyGUI.GTextField)GetChildAt(1);
		}
	}
}
