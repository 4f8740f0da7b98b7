namespace Home
{
	public class UI_Btn_Jingji_Fight : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmshc3bgo";

		public FairyGUI.GImage m_n29;
		public FairyGUI.GImage m_n30;

		public UI_Btn_Jingji_Fight()
		{
		}

		public static UI_Btn_Jingji_Fight CreateInstance()
		{
			return (UI_Btn_Jingji_Fight)FairyGUI.UIPackage.CreateObject("Home", "Btn_Jingji_Fight");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n29 = (FairyGUI.GImage)GetChildAt(0);
			m_n30 = (FairyGUI.GImage)GetChildAt(1);
		}
	}
}
