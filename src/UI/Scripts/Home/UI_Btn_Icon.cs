/*
 * Typed binding for the Home button Btn_Icon: after base construction, ConstructFromXML caches two
 * controllers, then the loader child 0 and the image child 1.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Btn_Icon : GButton
    {
        public const string URL = "ui://d5tdyxmsnwfz56";

        public Controller m_button;
        public Controller m_ctrl_change;
        public GLoader m_icon;
        public GImage m_n3;

        public UI_Btn_Icon()
        {
        }

        public static UI_Btn_Icon CreateInstance()
        {
            return (UI_Btn_Icon)UIPackage.CreateObject("Home", "Btn_Icon");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetControllerAt(0);
            m_ctrl_change = GetControllerAt(1);
            // The loader comes before the image here, so m_icon is index 0.
            m_icon = (GLoader)GetChildAt(0);
            m_n3 = (GImage)GetChildAt(1);
        }
    }
}
