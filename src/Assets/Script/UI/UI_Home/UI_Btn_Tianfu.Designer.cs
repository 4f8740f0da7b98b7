namespace Home
{
	public class UI_Btn_Tianfu : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsj84x76";

		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n34;
		public FairyGUI.GImage m_n32;
		public FairyGUI.GImage m_icon;

		public UI_Btn_Tianfu()
		{
		}

		public static UI_Btn_Tianfu CreateInstance()
		{
			return (UI_Btn_Tianfu)FairyGUI.UIPackage.CreateObject("Home", "Btn_Tianfu");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_n34 = (FairyGUI.GImage)GetChildAt(0);
			m_n32 = (FairyGUI.GImage)GetChildAt(1);
			m_icon = (FairyGUI.GImage)GetChildAt(2);
		}
	}
}
