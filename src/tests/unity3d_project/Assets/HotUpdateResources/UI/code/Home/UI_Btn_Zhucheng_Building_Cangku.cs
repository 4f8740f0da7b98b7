/*
 * Typed wrapper for a Home-package button with controller 0 and four children, which
 * ConstructFromXML fetches by index after the base call. CreateInstance creates the button from
 * the package, and the fields are null before that.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_Zhucheng_Building_Cangku : GButton
    {
        public const string URL = "ui://d5tdyxmsml8zr4";

        public Controller m_ctrl_change;
        public GImage m_n35;
        public GImage m_n38;
        public GTextField m_n36;
        public GImage m_n37;

        public static UI_Btn_Zhucheng_Building_Cangku CreateInstance()
        {
            return (UI_Btn_Zhucheng_Building_Cangku)UIPackage.CreateObject("Home", "Btn_Zhucheng_Building_Cangku");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_change = GetControllerAt(0);
            m_n35 = (GImage)GetChildAt(0);
            m_n38 = (GImage)GetChildAt(1);
            // Child 2 is a text field; if the child order changes, this cast meets another type
            // and throws.
            m_n36 = (GTextField)GetChildAt(2);
            m_n37 = (GImage)GetChildAt(3);
        }
    }
}
