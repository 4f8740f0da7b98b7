/*
 * Binds a Home-package button with one controller and three children, which ConstructFromXML reads
 * by position after the base call; CreateInstance creates it from the package.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_Zhucheng_Building_Youjian : GButton
    {
        public const string URL = "ui://d5tdyxmsml8zr6";

        public Controller m_ctrl_change;
        public GImage m_n41;
        public GTextField m_n42;
        public GImage m_n43;

        public static UI_Btn_Zhucheng_Building_Youjian CreateInstance()
        {
            return (UI_Btn_Zhucheng_Building_Youjian)UIPackage.CreateObject("Home", "Btn_Zhucheng_Building_Youjian");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_change = GetControllerAt(0);
            m_n41 = (GImage)GetChildAt(0);
            m_n42 = (GTextField)GetChildAt(1);
            // Index 2 is the last child read, so a fourth child would stay unbound.
            m_n43 = (GImage)GetChildAt(2);
        }
    }
}
