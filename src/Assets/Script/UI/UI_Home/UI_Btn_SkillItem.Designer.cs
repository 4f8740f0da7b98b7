namespace Home
{
	public class UI_Btn_SkillItem : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsj84x75";

		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n34;
		public UI_Label_Skill m_icon;

		public UI_Btn_SkillItem()
		{
		}

		public static UI_Btn_SkillItem CreateInstance()
		{
			return (UI_Btn_SkillItem)FairyGUI.UIPackage.CreateObject("Home", "Btn_SkillItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_n34 = (FairyGUI.GImage)GetChildAt(0);
			m_icon = (UI_Label_Skill)GetChildAt(1);
		}
	}
}
