/*
 * Typed binding for the Home button Btn_Green_Icon, laid out like Btn_Green_D plus a loader:
 * ConstructFromXML caches two controllers and four children by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Btn_Green_Icon : GButton
    {
        public const string URL = "ui://d5tdyxmsnwfz4x";

        public Controller m_button;
        public Controller m_ctrl_condition;
        public GImage m_n1;
        public GTextField m_title;
        public GLoader m_icon;
        public GImage m_n4;

        public UI_Btn_Green_Icon()
        {
        }

        public static UI_Btn_Green_Icon CreateInstance()
        {
            return (UI_Btn_Green_Icon)UIPackage.CreateObject("Home", "Btn_Green_Icon");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetControllerAt(0);
            m_ctrl_condition = GetControllerAt(1);
            m_n1 = (GImage)GetChildAt(0);
            m_title = (GTextField)GetChildAt(1);
            // The loader sits at index 2, between the title and the last image, so m_n4 is index 3
            // here rather than 2 as in Btn_Green_D.
            m_icon = (GLoader)GetChildAt(2);
            m_n4 = (GImage)GetChildAt(3);
        }
    }
}
