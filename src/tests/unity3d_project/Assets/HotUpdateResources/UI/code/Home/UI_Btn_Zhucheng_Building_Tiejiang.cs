/*
 * Typed binding for a Home-package button. CreateInstance returns it cast to this class, and
 * ConstructFromXML, called while it is built, reads controller 0 and children 0 to 3 into fields
 * after the base version.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_Zhucheng_Building_Tiejiang : GButton
    {
        public const string URL = "ui://d5tdyxmsml8zr7";

        public Controller m_ctrl_change;
        public GImage m_n45;
        public GImage m_n48;
        public GTextField m_n46;
        public GImage m_n47;

        public static UI_Btn_Zhucheng_Building_Tiejiang CreateInstance()
        {
            // A null from CreateObject passes through this cast as null, but an object of another
            // class makes the cast throw.
            return (UI_Btn_Zhucheng_Building_Tiejiang)UIPackage.CreateObject("Home", "Btn_Zhucheng_Building_Tiejiang");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_change = GetControllerAt(0);
            m_n45 = (GImage)GetChildAt(0);
            m_n48 = (GImage)GetChildAt(1);
            m_n46 = (GTextField)GetChildAt(2);
            m_n47 = (GImage)GetChildAt(3);
        }
    }
}
