/*
 * Gives typed access to a Home-package button. The base ConstructFromXML runs first, then
 * controller 0 and four children are read by index; CreateInstance is how callers get an instance
 * with these fields set.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_Zhucheng_Building_Jiuguan : GButton
    {
        public const string URL = "ui://d5tdyxmsml8zr1";

        public Controller m_ctrl_change;
        public GImage m_n26;
        public GImage m_n29;
        public GTextField m_n27;
        public GImage m_n28;

        public static UI_Btn_Zhucheng_Building_Jiuguan CreateInstance()
        {
            return (UI_Btn_Zhucheng_Building_Jiuguan)UIPackage.CreateObject("Home", "Btn_Zhucheng_Building_Jiuguan");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_change = GetControllerAt(0);
            m_n26 = (GImage)GetChildAt(0);
            // Index 1 is read before the text field at index 2, so m_n29 is the second child
            // despite its larger number.
            m_n29 = (GImage)GetChildAt(1);
            m_n27 = (GTextField)GetChildAt(2);
            m_n28 = (GImage)GetChildAt(3);
        }
    }
}
