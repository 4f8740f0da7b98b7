namespace Home
{
	public class UI_Btn_Yongbing : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsmk1j17o";

		public UI_Label_Yongbing m_icon;

		public UI_Btn_Yongbing()
		{
		}

		public static UI_Btn_Yongbing CreateInstance()
		{
			return (UI_Btn_Yongbing)FairyGUI.UIPackage.CreateObject("Home", "Btn_Yongbing");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_icon = (UI_Label_Yongbing)GetChildAt(0);
		}
	}
}
