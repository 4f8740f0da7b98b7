namespace Home
{
	public class UI_Btn_V_Check : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmspjp9on";

		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GImage m_n3;

		public UI_Btn_V_Check()
		{
		}

		public static UI_Btn_V_Check CreateInstance()
		{
			return (UI_Btn_V_Check)FairyGUI.UIPackage.CreateObject("Home", "Btn_V_Check");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_n2 = (FairyGUI.GImage)GetChildAt(0);
			m_n3 = (FairyGUI.GImage)GetChildAt(1);
		}
	}
}
