/*
 * Gives a small Home-package button typed access to its controller 0 and its first child, a
 * loader, which ConstructFromXML fetches right after the base call; CreateInstance creates the
 * button through the package.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_Zhandoushuoming : GButton
    {
        public const string URL = "ui://d5tdyxmsvgl01dj";

        public Controller m_button;
        public GLoader m_icon;

        public static UI_Btn_Zhandoushuoming CreateInstance()
        {
            return (UI_Btn_Zhandoushuoming)UIPackage.CreateObject("Home", "Btn_Zhandoushuoming");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetControllerAt(0);
            m_icon = (GLoader)GetChildAt(0);
        }
    }
}
