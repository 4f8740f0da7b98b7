/*
 * Binds the Home package's MaiBaoxiangConfirm component: a condition controller, a panel frame,
 * images, text fields, a loader, and cancel and confirm buttons. ConstructFromXML fills them by
 * position after the base call has built the component.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_MaiBaoxiangConfirm : GComponent
    {
        public Controller m_ctrl_condition;
        public UI_Panel_12 m_frame;
        public GImage m_n5;
        public GTextField m_text_desc;
        public GLoader m_icon;
        public GImage m_n18;
        public GImage m_n14;
        public GImage m_n3;
        public GTextField m_text_cost;
        public GTextField m_n19;
        public UI_Btn_X m_btn_canel;
        public UI_Btn_V m_btn_confirm;
        public const string URL = "ui://d5tdyxmshq87e1e5";

	public static UI_MaiBaoxiangConfirm CreateInstance()
		{
			return (UI_MaiBaoxiangConfirm)UIPackage.CreateObject("Home", "MaiBaoxiangConfirm");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The controller's selected page can change which children are shown, but every child
			// is bound here whatever the page.
			m_ctrl_condition = GetControllerAt(0);
			m_frame = (UI_Panel_12)GetChildAt(0);
			m_n5 = (GImage)GetChildAt(1);
			m_text_desc = (GTextField)GetChildAt(2);
			// A GLoader displays whatever its url is set to.
			m_icon = (GLoader)GetChildAt(3);
			m_n18 = (GImage)GetChildAt(4);
			m_n14 = (GImage)GetChildAt(5);
			m_n3 = (GImage)GetChildAt(6);
			m_text_cost = (GTextField)GetChildAt(7);
			m_n19 = (GTextField)GetChildAt(8);
			m_btn_canel = (UI_Btn_X)GetChildAt(9);
			m_btn_confirm = (UI_Btn_V)GetChildAt(10);
		}
	}
}
