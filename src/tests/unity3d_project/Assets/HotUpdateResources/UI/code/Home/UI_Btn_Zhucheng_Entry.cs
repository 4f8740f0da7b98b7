/*
 * Typed binding for a Home-package entry button. CreateInstance creates it, and ConstructFromXML
 * reads controller 0 and children 0 to 2 after the base version.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_Zhucheng_Entry : GButton
    {
        public const string URL = "ui://d5tdyxmsplotri";

        public Controller m_ctr_change;
        public GLoader m_icon;
        public GTextField m_title;
        public GImage m_n57;

        public static UI_Btn_Zhucheng_Entry CreateInstance()
        {
            return (UI_Btn_Zhucheng_Entry)UIPackage.CreateObject("Home", "Btn_Zhucheng_Entry");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctr_change = GetControllerAt(0);
            // m_icon and m_title take children 0 and 1 by position, not by name, so renaming those
            // children in the component changes nothing here.
            m_icon = (GLoader)GetChildAt(0);
            m_title = (GTextField)GetChildAt(1);
            m_n57 = (GImage)GetChildAt(2);
        }
    }
}
