namespace Home
{
	public class UI_Btn_Prop : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsif908x";

		public FairyGUI.GLoader m_icon;
		public FairyGUI.GTextField m_title;

		public UI_Btn_Prop()
		{
		}

		public static UI_Btn_Prop CreateInstance()
		{
			return (UI_Btn_Prop)FairyGUI.UIPackage.CreateObject("Home", "Btn_Prop");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_icon = (FairyGUI.GLoader)GetChildAt(0);
			m_title = (FairyGUI.GTextField)GetChildAt(1);
		}
	}
}
