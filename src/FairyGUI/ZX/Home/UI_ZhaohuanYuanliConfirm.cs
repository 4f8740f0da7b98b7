/*
 * Confirmation component from the Home package with one controller, m_ctrl_condition, and seven
 * children bound by display index 0 to 6, including a UI_Label_Yongbing icon, m_text_cost and the
 * buttons m_btn_canel and m_btn_confirm.
 */
namespace Home
{
	public class UI_ZhaohuanYuanliConfirm : FairyGUI.GComponent
	{
		public const string URL = "ui://d5tdyxmsev9uef";

		public FairyGUI.Controller m_ctrl_condition;
		public UI_Panel_6 m_frame;
		public UI_Label_Yongbing m_icon;
		public FairyGUI.GImage m_n15;
		public FairyGUI.GImage m_n3;
		public FairyGUI.GTextField m_text_cost;
		public UI_Btn_X m_btn_canel;
		public UI_Btn_V m_btn_confirm;

		public static UI_ZhaohuanYuanliConfirm CreateInstance()
		{
			return (UI_ZhaohuanYuanliConfirm)FairyGUI.UIPackage.CreateObject("Home","ZhaohuanYuanliConfirm");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_condition = GetControllerAt(0);
			m_frame = (UI_Panel_6)GetChildAt(0);
			m_icon = (UI_Label_Yongbing)GetChildAt(1);
			m_n15 = (FairyGUI.GImage)GetChildAt(2);
			m_n3 = (FairyGUI.GImage)GetChildAt(3);
			m_text_cost = (FairyGUI.GTextField)GetChildAt(4);
			// The UI_Btn_X and UI_Btn_V buttons sit at 5 and 6; each must be created as its bound
			// extension class or the cast throws.
			m_btn_canel = (UI_Btn_X)GetChildAt(5);
			m_btn_confirm = (UI_Btn_V)GetChildAt(6);
		}
	}
}
