/*
 * Typed binding for the Home button Btn_Home_Tab_Lock: it binds one controller and three children,
 * image 0, loader 1 and title 2, with one image fewer before the loader than Btn_Home_Tab.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Btn_Home_Tab_Lock : GButton
    {
        public const string URL = "ui://d5tdyxmsr0sth2";

        public Controller m_button;
        public GImage m_n1;
        public GLoader m_icon;
        public GTextField m_title;

        public UI_Btn_Home_Tab_Lock()
        {
        }

        public static UI_Btn_Home_Tab_Lock CreateInstance()
        {
            return (UI_Btn_Home_Tab_Lock)UIPackage.CreateObject("Home", "Btn_Home_Tab_Lock");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetControllerAt(0);
            m_n1 = (GImage)GetChildAt(0);
            m_icon = (GLoader)GetChildAt(1);
            m_title = (GTextField)GetChildAt(2);
        }
    }
}
