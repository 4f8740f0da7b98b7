/*
 * Binds a Home-package button with three controllers and eleven children, three of them groups,
 * which ConstructFromXML reads by index after the base call. CreateInstance creates the object
 * from the Home package, which triggers that binding; until then every field is null.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_Zhucheng_Building_Wuxianguanqia : GButton
    {
        public const string URL = "ui://d5tdyxmsgfsfco";

        public Controller m_button;
        public Controller m_ctrl_maxCount;
        public Controller m_ctrl_state;
        public GImage m_n10;
        public GImage m_n11;
        public GImage m_n13;
        public GTextField m_n32;
        public GImage m_n12;
        public GTextField m_text_times;
        public GGroup m_n8;
        public GTextField m_n5;
        public GTextField m_text_countDown;
        public GGroup m_n9;
        public GGroup m_n7;

        public static UI_Btn_Zhucheng_Building_Wuxianguanqia CreateInstance()
        {
            return (UI_Btn_Zhucheng_Building_Wuxianguanqia)UIPackage.CreateObject("Home", "Btn_Zhucheng_Building_Wuxianguanqia");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers 0 to 2 come from their own list, separate from the child indices used
            // below.
            m_button = GetControllerAt(0);
            m_ctrl_maxCount = GetControllerAt(1);
            m_ctrl_state = GetControllerAt(2);
            m_n10 = (GImage)GetChildAt(0);
            m_n11 = (GImage)GetChildAt(1);
            m_n13 = (GImage)GetChildAt(2);
            m_n32 = (GTextField)GetChildAt(3);
            m_n12 = (GImage)GetChildAt(4);
            m_text_times = (GTextField)GetChildAt(5);
            // A GGroup is itself a child and takes an index in the same list, so here the groups
            // sit at 6, 9 and 10 among the other children.
            m_n8 = (GGroup)GetChildAt(6);
            m_n5 = (GTextField)GetChildAt(7);
            m_text_countDown = (GTextField)GetChildAt(8);
            m_n9 = (GGroup)GetChildAt(9);
            m_n7 = (GGroup)GetChildAt(10);
        }
    }
}
