/*
 * Typed binding for Bar_Star_1, the nested component that UI_Bar_Star holds as m_bar:
 * ConstructFromXML caches its image child 0 after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Bar_Star_1 : GComponent
    {
        public const string URL = "ui://d5tdyxmsnauf3x";

        public GImage m_n0;

        public UI_Bar_Star_1()
        {
        }

        public static UI_Bar_Star_1 CreateInstance()
        {
            return (UI_Bar_Star_1)UIPackage.CreateObject("Home", "Bar_Star_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GImage)GetChildAt(0);
        }
    }
}
