/*
 * Typed view of a Home-package component with one controller, a list, a UI_Panel_3 frame and a
 * UI_Btn_Home_Tab_Transparent button. ConstructFromXML reads them by index after the base call,
 * and CreateInstance creates the component.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Guanqia : GComponent
    {
        public const string URL = "ui://d5tdyxmstkrdsr";

        public Controller m_ctrl_countDown;
        public GList m_list;
        public UI_Panel_3 m_frame;
        public UI_Btn_Home_Tab_Transparent m_btn_zhucheng;

        public static UI_Guanqia CreateInstance()
        {
            return (UI_Guanqia)UIPackage.CreateObject("Home", "Guanqia");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_countDown = GetControllerAt(0);
            // The list is child 0, so it is drawn below the frame at child 1.
            m_list = (GList)GetChildAt(0);
            m_frame = (UI_Panel_3)GetChildAt(1);
            m_btn_zhucheng = (UI_Btn_Home_Tab_Transparent)GetChildAt(2);
        }
    }
}
