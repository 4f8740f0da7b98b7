namespace Home
{
	public class UI_Btn_V : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmspjp9km";

		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n3;

		public UI_Btn_V()
		{
		}

		public static UI_Btn_V CreateInstance()
		{
			return (UI_Btn_V)FairyGUI.UIPackage.CreateObject("Home", "Btn_V");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_n1 = (FairyGUI.GImage)GetChildAt(0);
			m_n3 = (FairyGUI.GImage)GetChildAt(1);
		}
	}
}
