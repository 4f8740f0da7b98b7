/*
 * Typed binding for the Home label Bar_Process, which the Anim_Process components reuse as a
 * child: ConstructFromXML caches its loader child 0 as m_icon.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Bar_Process : GLabel
    {
        public const string URL = "ui://d5tdyxmsnwfz4z";

        public GLoader m_icon;

        public UI_Bar_Process()
        {
        }

        public static UI_Bar_Process CreateInstance()
        {
            return (UI_Bar_Process)UIPackage.CreateObject("Home", "Bar_Process");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_icon = (GLoader)GetChildAt(0);
        }
    }
}
