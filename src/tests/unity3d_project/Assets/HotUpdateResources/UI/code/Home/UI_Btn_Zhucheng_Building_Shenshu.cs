/*
 * Binds a Home-package button whose controller is stored as m_ctrl_state and whose three images
 * come before a text field at child 3. CreateInstance creates it from the package, and
 * ConstructFromXML then fills the fields by index after the base call.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_Zhucheng_Building_Shenshu : GButton
    {
        public const string URL = "ui://d5tdyxmsml8zr2";

        public Controller m_ctrl_state;
        public GImage m_n29;
        public GImage m_n31;
        public GImage m_n32;
        public GTextField m_n30;

        public static UI_Btn_Zhucheng_Building_Shenshu CreateInstance()
        {
            return (UI_Btn_Zhucheng_Building_Shenshu)UIPackage.CreateObject("Home", "Btn_Zhucheng_Building_Shenshu");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_state = GetControllerAt(0);
            m_n29 = (GImage)GetChildAt(0);
            m_n31 = (GImage)GetChildAt(1);
            m_n32 = (GImage)GetChildAt(2);
            // Child 3 is the last one read, so any child added after it stays unbound.
            m_n30 = (GTextField)GetChildAt(3);
        }
    }
}
