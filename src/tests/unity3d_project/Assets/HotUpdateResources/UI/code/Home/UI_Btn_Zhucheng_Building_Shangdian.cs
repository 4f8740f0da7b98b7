/*
 * Wraps a Home-package button in typed fields holding one controller and four children.
 * ConstructFromXML reads them by position after the base version, during the package creation that
 * CreateInstance starts.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_Zhucheng_Building_Shangdian : GButton
    {
        public const string URL = "ui://d5tdyxmsml8zr3";

        public Controller m_ctrl_change;
        public GImage m_n32;
        public GImage m_n35;
        public GTextField m_n33;
        public GImage m_n34;

        public static UI_Btn_Zhucheng_Building_Shangdian CreateInstance()
        {
            return (UI_Btn_Zhucheng_Building_Shangdian)UIPackage.CreateObject("Home", "Btn_Zhucheng_Building_Shangdian");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_change = GetControllerAt(0);
            // These four reads assume the component has at least four children, with these types
            // in this order.
            m_n32 = (GImage)GetChildAt(0);
            m_n35 = (GImage)GetChildAt(1);
            m_n33 = (GTextField)GetChildAt(2);
            m_n34 = (GImage)GetChildAt(3);
        }
    }
}
