/*
 * Binds the Home package's Paihangbang component: a UI_Panel_1 frame, a text field, an image, a
 * list and a tab button, read by child index after the base constructor.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Paihangbang : GComponent
    {
        public UI_Panel_1 m_frame;
        public GTextField m_n1;
        public GImage m_n2;
        public GList m_list;
        public UI_Btn_Home_Tab_Transparent m_btn_jingji;
        public const string URL = "ui://d5tdyxmshc3bgu";

	public static UI_Paihangbang CreateInstance()
		{
			return (UI_Paihangbang)UIPackage.CreateObject("Home", "Paihangbang");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The frame's own fields are already bound here, since the base call constructs the
			// children before returning.
			m_frame = (UI_Panel_1)GetChildAt(0);
			m_n1 = (GTextField)GetChildAt(1);
			m_n2 = (GImage)GetChildAt(2);
			m_list = (GList)GetChildAt(3);
			m_btn_jingji = (UI_Btn_Home_Tab_Transparent)GetChildAt(4);
		}
	}
}
