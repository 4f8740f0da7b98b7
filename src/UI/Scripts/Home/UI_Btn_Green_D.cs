/*
 * Typed binding for the Home button Btn_Green_D: after base construction, ConstructFromXML caches
 * two controllers and three children, two images around a text field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Btn_Green_D : GButton
    {
        public const string URL = "ui://d5tdyxmsr9tr6g";

        public Controller m_button;
        public Controller m_ctrl_condition;
        public GImage m_n1;
        public GTextField m_title;
        public GImage m_n4;

        public UI_Btn_Green_D()
        {
        }

        public static UI_Btn_Green_D CreateInstance()
        {
            return (UI_Btn_Green_D)UIPackage.CreateObject("Home", "Btn_Green_D");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetControllerAt(0);
            // m_ctrl_condition is the second controller, so reordering the controllers in the
            // editor would bind it to the wrong one.
            m_ctrl_condition = GetControllerAt(1);
            m_n1 = (GImage)GetChildAt(0);
            m_title = (GTextField)GetChildAt(1);
            m_n4 = (GImage)GetChildAt(2);
        }
    }
}
