/*
 * Binds the Home package's MessageBoxYaoshibuzu component: a type controller, a panel frame, two
 * images, three text fields and a confirm button, filled by position in ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_MessageBoxYaoshibuzu : GComponent
    {
        public Controller m_ctrl_type;
        public UI_Panel_61 m_frame;
        public GImage m_n7;
        public GTextField m_t1;
        public GTextField m_t2;
        public GImage m_n9;
        public GTextField m_text_count;
        public UI_Btn_V m_btn_confirm;
        public const string URL = "ui://d5tdyxmsjpk311f";

	public static UI_MessageBoxYaoshibuzu CreateInstance()
		{
			return (UI_MessageBoxYaoshibuzu)UIPackage.CreateObject("Home", "MessageBoxYaoshibuzu");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The base call must already have run, since it creates the controllers read here.
			m_ctrl_type = GetControllerAt(0);
			m_frame = (UI_Panel_61)GetChildAt(0);
			m_n7 = (GImage)GetChildAt(1);
			m_t1 = (GTextField)GetChildAt(2);
			m_t2 = (GTextField)GetChildAt(3);
			m_n9 = (GImage)GetChildAt(4);
			m_text_count = (GTextField)GetChildAt(5);
			// Only a confirm button is bound; there is no cancel child.
			m_btn_confirm = (UI_Btn_V)GetChildAt(6);
		}
	}
}
