namespace Home
{
	public class UI_Btn_Pause : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsif908y";

		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;

		public UI_Btn_Pause()
		{
		}

		public static UI_Btn_Pause CreateInstance()
		{
			return (UI_Btn_Pause)FairyGUI.UIPackage.CreateObject("Home", "Btn_Pause");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_n1 = (FairyGUI.GImage)GetChildAt(0);
		}
	}
}
