/*
 * Binds the Home package's LevelWin component to typed fields: a panel frame, text fields, prop
 * labels, images, a list, a back button and a graph. CreateInstance creates it from the package,
 * and ConstructFromXML then reads the 19 children in display-list order.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_LevelWin : GComponent
    {
        public UI_Panel_8 m_frame;
        public GTextField m_n6;
        public GTextField m_text_depth;
        public GImage m_n14;
        public UI_Label_Prop_3 m_label_feng;
        public UI_Label_Prop_3 m_label_lin;
        public UI_Label_Prop_3 m_label_huo;
        public UI_Label_Prop_3 m_label_shan;
        public GImage m_n15;
        public UI_Label_Prop_2 m_label_gold;
        public UI_Label_Prop_2 m_label_zuanshi;
        public GImage m_n23;
        public GTextField m_n24;
        public GTextField m_text_hero_count;
        public GTextField m_n26;
        public GTextField m_text_prop_count;
        public GList m_list;
        public UI_Btn_Green m_btn_back;
        public GGraph m_popupArea;
        public const string URL = "ui://d5tdyxmsif9096";

	public static UI_LevelWin CreateInstance()
		{
			return (UI_LevelWin)UIPackage.CreateObject("Home", "LevelWin");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The frame is child zero, so it draws beneath every later child.
			m_frame = (UI_Panel_8)GetChildAt(0);
			m_n6 = (GTextField)GetChildAt(1);
			m_text_depth = (GTextField)GetChildAt(2);
			m_n14 = (GImage)GetChildAt(3);
			m_label_feng = (UI_Label_Prop_3)GetChildAt(4);
			m_label_lin = (UI_Label_Prop_3)GetChildAt(5);
			m_label_huo = (UI_Label_Prop_3)GetChildAt(6);
			m_label_shan = (UI_Label_Prop_3)GetChildAt(7);
			m_n15 = (GImage)GetChildAt(8);
			m_label_gold = (UI_Label_Prop_2)GetChildAt(9);
			m_label_zuanshi = (UI_Label_Prop_2)GetChildAt(10);
			m_n23 = (GImage)GetChildAt(11);
			m_n24 = (GTextField)GetChildAt(12);
			m_text_hero_count = (GTextField)GetChildAt(13);
			m_n26 = (GTextField)GetChildAt(14);
			m_text_prop_count = (GTextField)GetChildAt(15);
			// Only the list itself is bound here; its items are created by the GList, not by this
			// method.
			m_list = (GList)GetChildAt(16);
			m_btn_back = (UI_Btn_Green)GetChildAt(17);
			// The graph is the last child, index 18, so it draws above all the others.
			m_popupArea = (GGraph)GetChildAt(18);
		}
	}
}
