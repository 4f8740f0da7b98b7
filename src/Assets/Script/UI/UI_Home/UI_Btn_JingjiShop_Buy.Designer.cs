namespace Home
{
	public class UI_Btn_JingjiShop_Buy : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmshc3bgx";

		public FairyGUI.Controller m_ctrl_condition_xunzhang;
		public FairyGUI.Controller m_ctrl_condition_suipian;
		public FairyGUI.GImage m_n26;
		public FairyGUI.GImage m_n27;
		public FairyGUI.GImage m_n28;
		public FairyGUI.GTextField m_text_xunzhangCount;
		public FairyGUI.GTextField m_text_suipianCount;

		public UI_Btn_JingjiShop_Buy()
		{
		}

		public static UI_Btn_JingjiShop_Buy CreateInstance()
		{
			return (UI_Btn_JingjiShop_Buy)FairyGUI.UIPackage.CreateObject("Home", "Btn_JingjiShop_Buy");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_condition_xunzhang = GetControllerAt(0);
			m_ctrl_condition_suipian = GetControllerAt(1);
			m_n26 = (FairyGUI.GImage)GetChildAt(0);
			m_n27 = (FairyGUI.GImage)GetChildAt(1);
			m_n28 = (FairyGUI.GImage)GetChildAt(2);
			m_text_xunzhangCount = (FairyGUI.GTextField)GetChildAt(3);
			m_text_suipianCount = (FairyGUI.GTextField)GetChildAt(4);
		}
	}
}
