/*
 * Typed view of a Home-package component that holds a UI_Panel_6 frame, a text field and two
 * buttons. ConstructFromXML reads children 0 to 3 by index after the base call, and CreateInstance
 * creates the component.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_ChuansongConfirm : GComponent
    {
        public const string URL = "ui://d5tdyxmsbt4dg4";

        public UI_Panel_6 m_frame;
        public GTextField m_n1;
        public UI_Btn_Red m_btn_canel;
        public UI_Btn_Green m_btn_ok;

        public static UI_ChuansongConfirm CreateInstance()
        {
            return (UI_ChuansongConfirm)UIPackage.CreateObject("Home", "ChuansongConfirm");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_frame = (UI_Panel_6)GetChildAt(0);
            m_n1 = (GTextField)GetChildAt(1);
            // Children 2 and 3 are nested button components, so these casts need those resources
            // to be created as UI_Btn_Red and UI_Btn_Green.
            m_btn_canel = (UI_Btn_Red)GetChildAt(2);
            m_btn_ok = (UI_Btn_Green)GetChildAt(3);
        }
    }
}
