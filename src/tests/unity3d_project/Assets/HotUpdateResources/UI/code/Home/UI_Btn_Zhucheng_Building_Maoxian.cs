/*
 * Binds a Home-package button whose last child is a graph, alongside two images and a text field.
 * ConstructFromXML reads controller 0 and children 0 to 3 by position after the base call, and
 * CreateInstance creates the object that triggers it.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_Zhucheng_Building_Maoxian : GButton
    {
        public const string URL = "ui://d5tdyxmsml8zr5";

        public Controller m_ctrl_change;
        public GImage m_n38;
        public GTextField m_n39;
        public GImage m_n40;
        public GGraph m_effect_root;

        public static UI_Btn_Zhucheng_Building_Maoxian CreateInstance()
        {
            return (UI_Btn_Zhucheng_Building_Maoxian)UIPackage.CreateObject("Home", "Btn_Zhucheng_Building_Maoxian");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_change = GetControllerAt(0);
            m_n38 = (GImage)GetChildAt(0);
            m_n39 = (GTextField)GetChildAt(1);
            m_n40 = (GImage)GetChildAt(2);
            // Child 3 must be a GGraph, or this cast throws.
            m_effect_root = (GGraph)GetChildAt(3);
        }
    }
}
