namespace Home
{
	public class UI_Btn_Shangcheng_Buy : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmstkrdty";

		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GTextField m_title;
		public FairyGUI.GImage m_n3;

		public UI_Btn_Shangcheng_Buy()
		{
		}

		public static UI_Btn_Shangcheng_Buy CreateInstance()
		{
			return (UI_Btn_Shangcheng_Buy)FairyGUI.UIPackage.CreateObject("Home", "Btn_Shangcheng_Buy");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_n1 = (FairyGUI.GImage)GetChildAt(0);
			m_title = (FairyGUI.GTextField)GetChildAt(1);
			m_n3 = (FairyGUI.GImage)GetChildAt(2);
		}
	}
}
