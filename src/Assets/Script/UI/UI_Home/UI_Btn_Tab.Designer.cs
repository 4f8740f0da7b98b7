namespace Home
{
	public class UI_Btn_Tab : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsnauf3v";

		public FairyGUI.Controller m_button;
		public FairyGUI.Controller m_ctrl_change;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_title;
		public FairyGUI.GImage m_n4;

		public UI_Btn_Tab()
		{
		}

		public static UI_Btn_Tab CreateInstance()
		{
			return (UI_Btn_Tab)FairyGUI.UIPackage.CreateObject("Home", "Btn_Tab");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_ctrl_change = GetControllerAt(1);
			m_n1 = (FairyGUI.GImage)GetChildAt(0);
			m_n2 = (FairyGUI.GImage)GetChildAt(1);
			m_title = (FairyGUI.GTextField)GetChildAt(2);
			m_n4 = (FairyGUI.GImage)GetChildAt(3);
		}
	}
}
