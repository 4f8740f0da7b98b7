namespace Home
{
	public class UI_Btn_PropItem : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsrcboim";

		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n4;
		public UI_Label_Prop m_label_prop;

		public UI_Btn_PropItem()
		{
		}

		public static UI_Btn_PropItem CreateInstance()
		{
			return (UI_Btn_PropItem)FairyGUI.UIPackage.CreateObject("Home", "Btn_PropItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_n4 = (FairyGUI.GImage)GetChildAt(0);
			m_label_prop = (UI_Label_Prop)GetChildAt(1);
		}
	}
}
