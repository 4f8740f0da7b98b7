/*
 * Wraps the "Hud_GreenNumber" label from the "Home" package. After the base constructor has built
 * the children, ConstructFromXML keeps child 0, a text field, in m_title.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Hud_GreenNumber : GLabel
    {
        public const string URL = "ui://d5tdyxmsif909n";

        public GTextField m_title;

        public static UI_Hud_GreenNumber CreateInstance()
        {
            return (UI_Hud_GreenNumber)UIPackage.CreateObject("Home", "Hud_GreenNumber");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_title = (GTextField)GetChildAt(0);
        }
    }
}
