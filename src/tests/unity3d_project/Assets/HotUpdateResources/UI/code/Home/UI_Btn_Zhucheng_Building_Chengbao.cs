/*
 * Wraps a Home-package button. CreateInstance makes it from the package, and ConstructFromXML,
 * which FairyGUI calls during that creation, stores controller 0 and children 0 to 3 in typed
 * fields after calling the base version.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_Zhucheng_Building_Chengbao : GButton
    {
        public const string URL = "ui://d5tdyxmsml8zr0";

        public Controller m_ctrl_change;
        public GImage m_n22;
        public GImage m_n26;
        public GTextField m_n24;
        public GImage m_n25;

        public static UI_Btn_Zhucheng_Building_Chengbao CreateInstance()
        {
            return (UI_Btn_Zhucheng_Building_Chengbao)UIPackage.CreateObject("Home", "Btn_Zhucheng_Building_Chengbao");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_change = GetControllerAt(0);
            m_n22 = (GImage)GetChildAt(0);
            m_n26 = (GImage)GetChildAt(1);
            // Position 2 holds the text field; the field names do not follow position, so m_n24
            // sits between m_n26 and m_n25.
            m_n24 = (GTextField)GetChildAt(2);
            m_n25 = (GImage)GetChildAt(3);
        }
    }
}
