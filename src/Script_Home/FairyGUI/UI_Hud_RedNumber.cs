/*
 * Wraps the "Hud_RedNumber" label from the "Home" package. Once the base constructor has built the
 * children, ConstructFromXML keeps child 0, a text field, in m_title.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Hud_RedNumber : GLabel
    {
        public const string URL = "ui://d5tdyxmsif909q";

        public GTextField m_title;

        public static UI_Hud_RedNumber CreateInstance()
        {
            return (UI_Hud_RedNumber)UIPackage.CreateObject("Home", "Hud_RedNumber");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_title = (GTextField)GetChildAt(0);
        }
    }
}
