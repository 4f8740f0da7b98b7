/*
 * Binds the Home package's PaihangShuoming component: a panel frame, seven images, four text
 * fields, a list and a tab button, read by child index in ConstructFromXML after the base call.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_PaihangShuoming : GComponent
    {
        public UI_Panel_13 m_frame;
        public GImage m_n3;
        public GTextField m_n4;
        public GTextField m_n5;
        public GTextField m_n6;
        public GImage m_n7;
        public GImage m_n11;
        public GImage m_n12;
        public GImage m_n13;
        public GImage m_n14;
        public GImage m_n15;
        public GTextField m_n8;
        public GList m_list;
        public UI_Btn_Home_Tab_Transparent m_btn_jingji;
        public const string URL = "ui://d5tdyxmsozvch4";

	public static UI_PaihangShuoming CreateInstance()
		{
			return (UI_PaihangShuoming)UIPackage.CreateObject("Home", "PaihangShuoming");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_frame = (UI_Panel_13)GetChildAt(0);
			m_n3 = (GImage)GetChildAt(1);
			m_n4 = (GTextField)GetChildAt(2);
			m_n5 = (GTextField)GetChildAt(3);
			m_n6 = (GTextField)GetChildAt(4);
			m_n7 = (GImage)GetChildAt(5);
			// Field names follow the editor's child names, not their indices: m_n11 is child 6 and
			// m_n8 is child 11.
			m_n11 = (GImage)GetChildAt(6);
			m_n12 = (GImage)GetChildAt(7);
			m_n13 = (GImage)GetChildAt(8);
			m_n14 = (GImage)GetChildAt(9);
			m_n15 = (GImage)GetChildAt(10);
			m_n8 = (GTextField)GetChildAt(11);
			m_list = (GList)GetChildAt(12);
			// The tab button is the last child, index 13, so it draws above the list.
			m_btn_jingji = (UI_Btn_Home_Tab_Transparent)GetChildAt(13);
		}
	}
}
