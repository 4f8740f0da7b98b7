/*
 * Typed binding for the Bar_Star progress bar in the Home package: its child 0 is itself a
 * UI_Bar_Star_1 component, which is cast and cached as m_bar after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Bar_Star : GProgressBar
    {
        public const string URL = "ui://d5tdyxmsnauf3y";

        public UI_Bar_Star_1 m_bar;

        public UI_Bar_Star()
        {
        }

        public static UI_Bar_Star CreateInstance()
        {
            return (UI_Bar_Star)UIPackage.CreateObject("Home", "Bar_Star");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_bar = (UI_Bar_Star_1)GetChildAt(0);
        }
    }
}
