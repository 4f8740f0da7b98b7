namespace Home
{
	public class UI_Btn_Xuanren_Last : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsrq12i8";

		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;

		public UI_Btn_Xuanren_Last()
		{
		}

		public static UI_Btn_Xuanren_Last CreateInstance()
		{
			return (UI_Btn_Xuanren_Last)FairyGUI.UIPackage.CreateObject("Home", "Btn_Xuanren_Last");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_n1 = (FairyGUI.GImage)GetChildAt(0);
		}
	}
}
