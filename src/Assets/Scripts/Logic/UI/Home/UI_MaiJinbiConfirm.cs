/*
 * Binds the Home package's MaiJinbiConfirm component to fields by child index once the base
 * constructor has built them: a panel frame, three text fields, and cancel and confirm buttons.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_MaiJinbiConfirm : GComponent
    {
        public UI_Panel_6 m_frame;
        public GTextField m_text_desc;
        public GTextField m_t1;
        public GTextField m_text_buyTimes;
        public UI_Btn_X m_btn_canel;
        public UI_Btn_V m_btn_confirm;
        public const string URL = "ui://d5tdyxmsn4jle1dp";

	public static UI_MaiJinbiConfirm CreateInstance()
		{
			return (UI_MaiJinbiConfirm)UIPackage.CreateObject("Home", "MaiJinbiConfirm");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 to 5 must keep this order and these types in the package, or the casts
			// throw.
			m_frame = (UI_Panel_6)GetChildAt(0);
			m_text_desc = (GTextField)GetChildAt(1);
			m_t1 = (GTextField)GetChildAt(2);
			m_text_buyTimes = (GTextField)GetChildAt(3);
			m_btn_canel = (UI_Btn_X)GetChildAt(4);
			m_btn_confirm = (UI_Btn_V)GetChildAt(5);
		}
	}
}
