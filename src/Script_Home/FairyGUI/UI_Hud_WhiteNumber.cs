/*
 * Wraps the "Hud_WhiteNumber" label from the "Home" package. Once the base constructor has built
 * the children, ConstructFromXML keeps child 0, a text field, in m_title.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Hud_WhiteNumber : GLabel
    {
        public const string URL = "ui://d5tdyxmsif909r";

        public GTextField m_title;

        public static UI_Hud_WhiteNumber CreateInstance()
        {
            return (UI_Hud_WhiteNumber)UIPackage.CreateObject("Home", "Hud_WhiteNumber");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_title = (GTextField)GetChildAt(0);
        }
    }
}
