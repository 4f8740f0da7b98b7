namespace Home
{
	public class UI_Btn_RandomName : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsrq12i7";

		public FairyGUI.GImage m_n5;

		public UI_Btn_RandomName()
		{
		}

		public static UI_Btn_RandomName CreateInstance()
		{
			return (UI_Btn_RandomName)FairyGUI.UIPackage.CreateObject("Home", "Btn_RandomName");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n5 = (FairyGUI.GImage)GetChildAt(0);
		}
	}
}
