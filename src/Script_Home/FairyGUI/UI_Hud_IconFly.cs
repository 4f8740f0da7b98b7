/*
 * Wraps the "Hud_IconFly" label. CreateInstance loads it from the "Home" package, and
 * ConstructFromXML runs after the base build to store the loader at child 0 and the graph at child
 * 1.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Hud_IconFly : GLabel
    {
        public const string URL = "ui://d5tdyxmsgf7ght";

        public GLoader m_icon;
        public GGraph m_effect_root;

        public static UI_Hud_IconFly CreateInstance()
        {
            return (UI_Hud_IconFly)UIPackage.CreateObject("Home", "Hud_IconFly");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_icon = (GLoader)GetChildAt(0);
            m_effect_root = (GGraph)GetChildAt(1);
        }
    }
}
