/*
 * Typed binding for the Home button Btn_Home_Tab_Transparent: ConstructFromXML caches controller 0
 * and its single bound child, a GGraph rather than an image, at index 0.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Btn_Home_Tab_Transparent : GButton
    {
        public const string URL = "ui://d5tdyxmsp5d6c7";

        public Controller m_button;
        public GGraph m_n5;

        public UI_Btn_Home_Tab_Transparent()
        {
        }

        public static UI_Btn_Home_Tab_Transparent CreateInstance()
        {
            return (UI_Btn_Home_Tab_Transparent)UIPackage.CreateObject("Home", "Btn_Home_Tab_Transparent");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetControllerAt(0);
            m_n5 = (GGraph)GetChildAt(0);
        }
    }
}
