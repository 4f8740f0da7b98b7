/*
 * Component from the Home package with one controller, m_ctrl_state, and thirteen children bound
 * by display index 0 to 12, among them the lists m_awardList and m_tequanList and the buttons
 * m_btn_buy and m_btn_zhucheng.
 */
namespace Home
{
	public class UI_Yueka : FairyGUI.GComponent
	{
		public const string URL = "ui://d5tdyxms5snnir";

		public FairyGUI.Controller m_ctrl_state;
		public UI_Panel_16 m_frame;
		public FairyGUI.GTextField m_n1;
		public FairyGUI.GList m_awardList;
		public FairyGUI.GImage m_n15;
		public FairyGUI.GImage m_n19;
		public FairyGUI.GImage m_n21;
		public FairyGUI.GImage m_n20;
		public FairyGUI.GTextField m_n10;
		public FairyGUI.GList m_tequanList;
		public FairyGUI.GTextField m_n17;
		public FairyGUI.GTextField m_text_remainDay;
		public UI_Btn_Yellow m_btn_buy;
		public UI_Btn_Home_Tab_Transparent m_btn_zhucheng;

		public static UI_Yueka CreateInstance()
		{
			// The cast succeeds when URL has been bound to this class with
			// UIObjectFactory.SetPackageItemExtension and the Home package has been added to
			// UIPackage before this call.
			return (UI_Yueka)FairyGUI.UIPackage.CreateObject("Home","Yueka");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_state = GetControllerAt(0);
			m_frame = (UI_Panel_16)GetChildAt(0);
			m_n1 = (FairyGUI.GTextField)GetChildAt(1);
			m_awardList = (FairyGUI.GList)GetChildAt(2);
			m_n15 = (FairyGUI.GImage)GetChildAt(3);
			m_n19 = (FairyGUI.GImage)GetChildAt(4);
			m_n21 = (FairyGUI.GImage)GetChildAt(5);
			m_n20 = (FairyGUI.GImage)GetChildAt(6);
			m_n10 = (FairyGUI.GTextField)GetChildAt(7);
			m_tequanList = (FairyGUI.GList)GetChildAt(8);
			m_n17 = (FairyGUI.GTextField)GetChildAt(9);
			m_text_remainDay = (FairyGUI.GTextField)GetChildAt(10);
			m_btn_buy = (UI_Btn_Yellow)GetChildAt(11);
			m_btn_zhucheng = (UI_Btn_Home_Tab_Transparent)GetChildAt(12);
		}
	}
}
