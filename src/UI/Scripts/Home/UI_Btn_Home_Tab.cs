/*
 * Typed binding for the Home button Btn_Home_Tab: CreateInstance builds it, and ConstructFromXML
 * caches two controllers and five children, three images, a loader and a text field, by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Btn_Home_Tab : GButton
    {
        public const string URL = "ui://d5tdyxmso76zq";

        public Controller m_button;
        public Controller m_ctrl_change;
        public GImage m_n1;
        public GImage m_n2;
        public GLoader m_icon;
        public GTextField m_title;
        public GImage m_n5;

        public UI_Btn_Home_Tab()
        {
        }

        public static UI_Btn_Home_Tab CreateInstance()
        {
            return (UI_Btn_Home_Tab)UIPackage.CreateObject("Home", "Btn_Home_Tab");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetControllerAt(0);
            // m_ctrl_change is controller 1, after the m_button controller at 0, so the editor's
            // controller order decides which field gets which controller.
            m_ctrl_change = GetControllerAt(1);
            m_n1 = (GImage)GetChildAt(0);
            m_n2 = (GImage)GetChildAt(1);
            m_icon = (GLoader)GetChildAt(2);
            m_title = (GTextField)GetChildAt(3);
            m_n5 = (GImage)GetChildAt(4);
        }
    }
}
