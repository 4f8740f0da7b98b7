/*
 * Typed wrapper for a Home-package button, created by CreateInstance. ConstructFromXML calls the
 * base version and then reads controller 0 and children 0 to 3 into fields by index.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_Zhucheng_Building_Yongbing : GButton
    {
        public const string URL = "ui://d5tdyxmsml8zqz";

        public Controller m_ctrl_change;
        public GImage m_n16;
        public GImage m_n22;
        public GTextField m_n20;
        public GImage m_n21;

        public static UI_Btn_Zhucheng_Building_Yongbing CreateInstance()
        {
            return (UI_Btn_Zhucheng_Building_Yongbing)UIPackage.CreateObject("Home", "Btn_Zhucheng_Building_Yongbing");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_change = GetControllerAt(0);
            m_n16 = (GImage)GetChildAt(0);
            m_n22 = (GImage)GetChildAt(1);
            // Child 2 is the only text field; positions 0, 1 and 3 are images.
            m_n20 = (GTextField)GetChildAt(2);
            m_n21 = (GImage)GetChildAt(3);
        }
    }
}
