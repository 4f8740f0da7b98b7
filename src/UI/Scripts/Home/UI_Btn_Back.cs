/*
 * Typed binding for the Home button Btn_Back: ConstructFromXML caches its first controller and its
 * loader child 0, both of which the base GButton has already created.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Btn_Back : GButton
    {
        public const string URL = "ui://d5tdyxmsimaz2q";

        public Controller m_button;
        public GLoader m_icon;

        public UI_Btn_Back()
        {
        }

        public static UI_Btn_Back CreateInstance()
        {
            return (UI_Btn_Back)UIPackage.CreateObject("Home", "Btn_Back");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetControllerAt(0);
            m_icon = (GLoader)GetChildAt(0);
        }
    }
}
