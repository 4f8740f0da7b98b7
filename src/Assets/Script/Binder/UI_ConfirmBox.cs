/*
 * Confirm dialog component whose children include a Panel_6 frame, a description text and two
 * buttons, all cached along with one controller.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_ConfirmBox : GComponent
	{
		public const string URL = "ui://dnre49m6jpk31b";

		public Controller m_ctrl_condition;
		public UI_Panel_6 m_frame;
		public GImage m_n5;
		public GTextField m_text_desc;
		public UI_Btn_X m_btn_canel;
		public UI_Btn_V m_btn_confirm;

		public static UI_ConfirmBox CreateInstance()
		{
			return (UI_ConfirmBox)UIPackage.CreateObject("Common", "ConfirmBox");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_condition = GetControllerAt(0);
			// These casts to the Panel_6, Btn_X and Btn_V subclasses only succeed because BindAll
			// registered those items too.
			m_frame = (UI_Panel_6)GetChildAt(0);
			m_n5 = (GImage)GetChildAt(1);
			m_text_desc = (GTextField)GetChildAt(2);
			m_btn_canel = (UI_Btn_X)GetChildAt(3);
			m_btn_confirm = (UI_Btn_V)GetChildAt(4);
		}
	}
}
