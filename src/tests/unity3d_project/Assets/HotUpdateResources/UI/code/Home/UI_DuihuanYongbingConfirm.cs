/*
 * Typed view of a Home-package dialog with the same eleven-child layout as UI_DuihuanDaojuConfirm,
 * except that child 2 is a UI_Label_Yongbing held in m_icon_hero. ConstructFromXML reads the
 * children by index after the base call, and CreateInstance creates the component.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_DuihuanYongbingConfirm : GComponent
    {
        public const string URL = "ui://d5tdyxmspjp9kn";

        public UI_Panel_12 m_frame;
        public GImage m_n1;
        public UI_Label_Yongbing m_icon_hero;
        public GTextField m_t1;
        public GTextField m_text_name;
        public GImage m_n5;
        public GTextField m_n7;
        public GList m_list;
        public UI_Btn_X m_btn_canel;
        public UI_Btn_V m_btn_confirm;
        public GGraph m_popupArea;

        public static UI_DuihuanYongbingConfirm CreateInstance()
        {
            return (UI_DuihuanYongbingConfirm)UIPackage.CreateObject("Home", "DuihuanYongbingConfirm");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_frame = (UI_Panel_12)GetChildAt(0);
            m_n1 = (GImage)GetChildAt(1);
            // This cast works only if child 2 is created as UI_Label_Yongbing; a UI_Label_Prop
            // there, as in the sibling dialog, would make it throw.
            m_icon_hero = (UI_Label_Yongbing)GetChildAt(2);
            m_t1 = (GTextField)GetChildAt(3);
            m_text_name = (GTextField)GetChildAt(4);
            m_n5 = (GImage)GetChildAt(5);
            m_n7 = (GTextField)GetChildAt(6);
            m_list = (GList)GetChildAt(7);
            m_btn_canel = (UI_Btn_X)GetChildAt(8);
            m_btn_confirm = (UI_Btn_V)GetChildAt(9);
            m_popupArea = (GGraph)GetChildAt(10);
        }
    }
}
