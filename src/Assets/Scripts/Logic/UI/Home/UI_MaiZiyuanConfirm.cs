/*
 * Binds the Home package's MaiZiyuanConfirm component: a condition controller, a panel frame,
 * three images, a cost text, cancel and confirm buttons, and a prop label.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_MaiZiyuanConfirm : GComponent
    {
        public Controller m_ctrl_condition;
        public UI_Panel_6 m_frame;
        public GImage m_n5;
        public GImage m_n14;
        public GImage m_n3;
        public GTextField m_text_cost;
        public UI_Btn_X m_btn_canel;
        public UI_Btn_V m_btn_confirm;
        public UI_Label_Prop m_icon;
        public const string URL = "ui://d5tdyxmshq87e1e6";

	public static UI_MaiZiyuanConfirm CreateInstance()
		{
			return (UI_MaiZiyuanConfirm)UIPackage.CreateObject("Home", "MaiZiyuanConfirm");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The controller comes from the controller list, which is separate from the children.
			m_ctrl_condition = GetControllerAt(0);
			m_frame = (UI_Panel_6)GetChildAt(0);
			m_n5 = (GImage)GetChildAt(1);
			m_n14 = (GImage)GetChildAt(2);
			m_n3 = (GImage)GetChildAt(3);
			m_text_cost = (GTextField)GetChildAt(4);
			m_btn_canel = (UI_Btn_X)GetChildAt(5);
			m_btn_confirm = (UI_Btn_V)GetChildAt(6);
			// The prop label is the last child, index 7, after the buttons, so it draws above them
			// where they overlap.
			m_icon = (UI_Label_Prop)GetChildAt(7);
		}
	}
}
