namespace Home
{
	public class UI_Btn_Skill_Popup : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsj84x77";

		public FairyGUI.GImage m_icon;
		public FairyGUI.GTextField m_title;

		public UI_Btn_Skill_Popup()
		{
		}

		public static UI_Btn_Skill_Popup CreateInstance()
		{
			return (UI_Btn_Skill_Popup)FairyGUI.UIPackage.CreateObject("Home", "Btn_Skill_Popup");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_icon = (FairyGUI.GImage)GetChildAt(0);
			m_title = (FairyGUI.GTextField)GetChildAt(1);
		}
	}
}
