/*
 * Typed view of a Home-package button that holds one controller and seven children. CreateInstance
 * asks the package for the object, and ConstructFromXML, which runs during that creation, fills
 * the fields by position once the base version has run.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_ZhaohuanYongbongItem : GButton
    {
        public const string URL = "ui://d5tdyxmsev9ueb";

        /// <summary>
        /// Filled from controller 0, which is the only controller this class reads.
        /// </summary>
        public Controller m_ctrl_condition;
        public GImage m_n8;
        public GImage m_n16;
        public GLoader m_icon;
        public GTextField m_text_name;
        public GTextField m_text_desc;
        public GImage m_n12;
        public GTextField m_text_cost;

        public static UI_Btn_ZhaohuanYongbongItem CreateInstance()
        {
            return (UI_Btn_ZhaohuanYongbongItem)UIPackage.CreateObject("Home", "Btn_ZhaohuanYongbongItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_condition = GetControllerAt(0);
            m_n8 = (GImage)GetChildAt(0);
            m_n16 = (GImage)GetChildAt(1);
            m_icon = (GLoader)GetChildAt(2);
            m_text_name = (GTextField)GetChildAt(3);
            m_text_desc = (GTextField)GetChildAt(4);
            m_n12 = (GImage)GetChildAt(5);
            m_text_cost = (GTextField)GetChildAt(6);
        }
    }
}
