/*
 * Typed view of a Home-package component with a UI_Panel_6 frame, a text input and two
 * UI_Btn_Green buttons. ConstructFromXML reads children 0 to 6 by index after the base call, and
 * CreateInstance creates the component.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Duihuanma : GComponent
    {
        public const string URL = "ui://d5tdyxmskyfme1e1";

        public UI_Panel_6 m_frame;
        public GImage m_n1;
        public GTextField m_n2;
        public GImage m_n3;
        public GTextInput m_text_code;
        public UI_Btn_Green m_btn_paste;
        public UI_Btn_Green m_btn_send;

        public static UI_Duihuanma CreateInstance()
        {
            return (UI_Duihuanma)UIPackage.CreateObject("Home", "Duihuanma");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_frame = (UI_Panel_6)GetChildAt(0);
            m_n1 = (GImage)GetChildAt(1);
            m_n2 = (GTextField)GetChildAt(2);
            m_n3 = (GImage)GetChildAt(3);
            // Child 4 must be a GTextInput, not a plain GTextField, or the cast throws.
            m_text_code = (GTextInput)GetChildAt(4);
            m_btn_paste = (UI_Btn_Green)GetChildAt(5);
            m_btn_send = (UI_Btn_Green)GetChildAt(6);
        }
    }
}
