namespace Home
{
	public class UI_Btn_Ok : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsruc57o";

		public FairyGUI.GImage m_n88;
		public FairyGUI.GTextField m_title;

		public UI_Btn_Ok()
		{
		}

		public static UI_Btn_Ok CreateInstance()
		{
			return (UI_Btn_Ok)FairyGUI.UIPackage.CreateObject("Home", "Btn_Ok");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n88 = (FairyGUI.GImage)GetChildAt(0);
			m_title = (FairyGUI.GTextField)GetChildAt(1);
		}
	}
}
