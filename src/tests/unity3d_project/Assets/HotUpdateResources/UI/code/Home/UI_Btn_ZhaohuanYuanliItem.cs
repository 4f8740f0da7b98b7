/*
 * Typed view of a Home-package button whose children include a nested UI_Label_Yongbing component.
 * ConstructFromXML runs the base version, then takes controller 0 and children 0 to 5 by position;
 * CreateInstance triggers all of this by creating the object from the package.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_ZhaohuanYuanliItem : GButton
    {
        public const string URL = "ui://d5tdyxmsev9ued";

        public Controller m_ctrl_condition;
        public GImage m_n16;
        public GImage m_n24;
        public UI_Label_Yongbing m_icon;
        public GTextField m_text_name;
        public GImage m_n22;
        public GTextField m_text_cost;

        public static UI_Btn_ZhaohuanYuanliItem CreateInstance()
        {
            return (UI_Btn_ZhaohuanYuanliItem)UIPackage.CreateObject("Home", "Btn_ZhaohuanYuanliItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_condition = GetControllerAt(0);
            m_n16 = (GImage)GetChildAt(0);
            m_n24 = (GImage)GetChildAt(1);
            // This cast succeeds only if the nested child was created as UI_Label_Yongbing, which
            // needs that class bound to its resource.
            m_icon = (UI_Label_Yongbing)GetChildAt(2);
            m_text_name = (GTextField)GetChildAt(3);
            m_n22 = (GImage)GetChildAt(4);
            m_text_cost = (GTextField)GetChildAt(5);
        }
    }
}
