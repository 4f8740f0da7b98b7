/*
 * Typed binding for the Bar_Life_My progress bar in the Home package: after base construction,
 * ConstructFromXML caches child 0 and child 1, both images, in declaration order.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Bar_Life_My : GProgressBar
    {
        public const string URL = "ui://d5tdyxmsgf7ghn";

        public GImage m_n1;
        public GImage m_bar;

        public UI_Bar_Life_My()
        {
        }

        public static UI_Bar_Life_My CreateInstance()
        {
            return (UI_Bar_Life_My)UIPackage.CreateObject("Home", "Bar_Life_My");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n1 = (GImage)GetChildAt(0);
            m_bar = (GImage)GetChildAt(1);
        }
    }
}
