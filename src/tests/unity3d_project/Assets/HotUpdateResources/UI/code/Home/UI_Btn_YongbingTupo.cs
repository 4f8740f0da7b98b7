/*
 * Exposes a Home-package button with two controllers and four children as typed fields.
 * ConstructFromXML fills them by position after the base call, and CreateInstance is the entry
 * point that triggers this build.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_YongbingTupo : GButton
    {
        public const string URL = "ui://d5tdyxmsnauf44";

        public Controller m_button;
        public Controller m_ctrl_condition;
        public GImage m_n1;
        public GTextField m_n1_2;
        public GTextField m_text_times;
        public GImage m_n7;

        public static UI_Btn_YongbingTupo CreateInstance()
        {
            return (UI_Btn_YongbingTupo)UIPackage.CreateObject("Home", "Btn_YongbingTupo");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetControllerAt(0);
            // Controllers and children are indexed separately, so controller 1 here has nothing to
            // do with child 1 below.
            m_ctrl_condition = GetControllerAt(1);
            m_n1 = (GImage)GetChildAt(0);
            m_n1_2 = (GTextField)GetChildAt(1);
            m_text_times = (GTextField)GetChildAt(2);
            m_n7 = (GImage)GetChildAt(3);
        }
    }
}
