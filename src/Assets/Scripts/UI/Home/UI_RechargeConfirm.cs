/*
 * Binds Home's RechargeConfirm dialog: a condition controller plus a Panel_6 frame, an image, a
 * description text, and cancel and confirm buttons, each cached by index once the base build
 * finishes.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_RechargeConfirm : GComponent
	{
		public const string URL = "ui://d5tdyxmsyk9iid";

		public Controller m_ctrl_condition;
		public UI_Panel_6 m_frame;
		public GImage m_n5;
		public GTextField m_text_desc;
		public UI_Btn_X m_btn_canel;
		public UI_Btn_V m_btn_confirm;

		public static UI_RechargeConfirm CreateInstance()
		{
			return (UI_RechargeConfirm)UIPackage.CreateObject("Home","RechargeConfirm");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller lookups use their own index list, so this call and GetChildAt(0) below
			// address different objects.
			m_ctrl_condition = GetControllerAt(0);
			m_frame = (UI_Panel_6)GetChildAt(0);
			m_n5 = (GImage)GetChildAt(1);
			m_text_desc = (GTextField)GetChildAt(2);
			m_btn_canel = (UI_Btn_X)GetChildAt(3);
			m_btn_confirm = (UI_Btn_V)GetChildAt(4);
		}
	}
}
