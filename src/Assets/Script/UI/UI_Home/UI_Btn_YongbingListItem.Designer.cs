namespace Home
{
	public class UI_Btn_YongbingListItem : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsj84x7e";

		public FairyGUI.Controller m_button;
		public FairyGUI.Controller m_ctrl_selected;
		public FairyGUI.GImage m_n60;
		public UI_Label_Yongbing m_icon;

		public UI_Btn_YongbingListItem()
		{
		}

		public static UI_Btn_YongbingListItem CreateInstance()
		{
			return (UI_Btn_YongbingListItem)FairyGUI.UIPackage.CreateObject("Home", "Btn_YongbingListItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_ctrl_selected = GetControllerAt(1);
			m_n60 = (FairyGUI.GImage)GetChildAt(0);
			m_icon = (UI_Label_Yongbing)GetChildAt(1);
		}
	}
}
