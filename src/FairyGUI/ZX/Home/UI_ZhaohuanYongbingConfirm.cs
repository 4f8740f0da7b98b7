/*
 * Confirmation component from the Home package: one controller, m_ctrl_condition, and eight
 * children bound by display index 0 to 7, among them m_text_desc, m_text_cost and the buttons
 * m_btn_canel and m_btn_confirm.
 */
namespace Home
{
	public class UI_ZhaohuanYongbingConfirm : FairyGUI.GComponent
	{
		public const string URL = "ui://d5tdyxmsev9uee";

		public FairyGUI.Controller m_ctrl_condition;
		public UI_Panel_6 m_frame;
		public FairyGUI.GImage m_n5;
		public FairyGUI.GTextField m_text_desc;
		public FairyGUI.GImage m_n14;
		public FairyGUI.GImage m_n3;
		public FairyGUI.GTextField m_text_cost;
		public UI_Btn_X m_btn_canel;
		public UI_Btn_V m_btn_confirm;

		public static UI_ZhaohuanYongbingConfirm CreateInstance()
		{
			return (UI_ZhaohuanYongbingConfirm)FairyGUI.UIPackage.CreateObject("Home","ZhaohuanYongbingConfirm");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// GetControllerAt needs no cast, so m_ctrl_condition binds whatever controller sits
			// first in the controller list.
			m_ctrl_condition = GetControllerAt(0);
			m_frame = (UI_Panel_6)GetChildAt(0);
			m_n5 = (FairyGUI.GImage)GetChildAt(1);
			m_text_desc = (FairyGUI.GTextField)GetChildAt(2);
			m_n14 = (FairyGUI.GImage)GetChildAt(3);
			m_n3 = (FairyGUI.GImage)GetChildAt(4);
			m_text_cost = (FairyGUI.GTextField)GetChildAt(5);
			m_btn_canel = (UI_Btn_X)GetChildAt(6);
			m_btn_confirm = (UI_Btn_V)GetChildAt(7);
		}
	}
}
