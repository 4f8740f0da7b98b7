/*
 * Wraps a FairyGUI label from the Home package, exposing its two controllers and six children as
 * typed fields. CreateInstance builds it from the package, and FairyGUI then calls
 * ConstructFromXML, which fills the fields by position.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Label_Zhuanhuanshuxing : GLabel
    {
        public Controller m_ctrl_state;
        public Controller m_ctrl_hero_exist;
        public GImage m_n11;
        public GTextField m_title;
        public GTextField m_text_from;
        public GImage m_n17;
        public GTextField m_text_to;
        public GGroup m_n13;
        public const string URL = "ui://d5tdyxmsruc57z";

		public static UI_Label_Zhuanhuanshuxing CreateInstance()
		{
			return (UI_Label_Zhuanhuanshuxing)UIPackage.CreateObject("Home", "Label_Zhuanhuanshuxing");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers are indexed separately from children, so both lists start at zero.
			m_ctrl_state = GetControllerAt(0);
			m_ctrl_hero_exist = GetControllerAt(1);
			m_n11 = (GImage)GetChildAt(0);
			m_title = (GTextField)GetChildAt(1);
			m_text_from = (GTextField)GetChildAt(2);
			m_n17 = (GImage)GetChildAt(3);
			m_text_to = (GTextField)GetChildAt(4);
			m_n13 = (GGroup)GetChildAt(5);
		}
	}
}
