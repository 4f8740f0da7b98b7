namespace Home
{
	public class UI_Btn_JieguItem : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsruc588";

		public FairyGUI.Controller m_button;
		public FairyGUI.Controller m_ctrl_selected;
		public FairyGUI.GImage m_n60;
		public UI_Label_Yongbing m_icon;
		public FairyGUI.GImage m_n65;

		public UI_Btn_JieguItem()
		{
		}

		public static UI_Btn_JieguItem CreateInstance()
		{
			return (UI_Btn_JieguItem)FairyGUI.UIPackage.CreateObject("Home", "Btn_JieguItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_ctrl_selected = GetControllerAt(1);
			m_n60 = (FairyGUI.GImage)GetChildAt(0);
			m_icon = (UI_Label_Yongbing)GetChildAt(1);
			m_n65 = (FairyGUI.GImage)GetChildAt(2);
		}
	}
}
