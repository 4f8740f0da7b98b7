/*
 * Wraps the "Hud_Text" label from the "Home" package. After the base build, ConstructFromXML
 * stores child 0, a text field, in m_title.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Hud_Text : GLabel
    {
        public const string URL = "ui://d5tdyxmsjpk311j";

        public GTextField m_title;

        public static UI_Hud_Text CreateInstance()
        {
            return (UI_Hud_Text)UIPackage.CreateObject("Home", "Hud_Text");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_title = (GTextField)GetChildAt(0);
        }
    }
}
