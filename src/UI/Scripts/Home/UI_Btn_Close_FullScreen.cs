/*
 * Typed binding for the Home button Btn_Close_FullScreen, whose only cached child is a GGraph
 * shape rather than an image: ConstructFromXML binds it and controller 0 after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Btn_Close_FullScreen : GButton
    {
        public const string URL = "ui://d5tdyxmsnnsm8l";

        public Controller m_button;
        public GGraph m_n2;

        public UI_Btn_Close_FullScreen()
        {
        }

        public static UI_Btn_Close_FullScreen CreateInstance()
        {
            return (UI_Btn_Close_FullScreen)UIPackage.CreateObject("Home", "Btn_Close_FullScreen");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetControllerAt(0);
            m_n2 = (GGraph)GetChildAt(0);
        }
    }
}
