/*
 * Typed binding for the Bar_Life_Enemy progress bar in the Home package: ConstructFromXML caches
 * its two image children by index after the base class has built them.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Bar_Life_Enemy : GProgressBar
    {
        public const string URL = "ui://d5tdyxmsgf7gho";

        public GImage m_n1;
        public GImage m_bar;

        public UI_Bar_Life_Enemy()
        {
        }

        public static UI_Bar_Life_Enemy CreateInstance()
        {
            return (UI_Bar_Life_Enemy)UIPackage.CreateObject("Home", "Bar_Life_Enemy");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n1 = (GImage)GetChildAt(0);
            m_bar = (GImage)GetChildAt(1);
        }
    }
}
