namespace Home
{
	public class UI_Btn_X : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmspjp9kl";

		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n4;
		public FairyGUI.GImage m_n5;

		public UI_Btn_X()
		{
		}

		public static UI_Btn_X CreateInstance()
		{
			return (UI_Btn_X)FairyGUI.UIPackage.CreateObject("Home", "Btn_X");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_n4 = (FairyGUI.GImage)GetChildAt(0);
			m_n5 = (FairyGUI.GImage)GetChildAt(1);
		}
	}
}
