/*
 * Typed binding for the Home component Bar_Life_Fight_1, a plain component rather than a progress
 * bar: ConstructFromXML caches its single child, an image, as m_bar.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Bar_Life_Fight_1 : GComponent
    {
        public const string URL = "ui://d5tdyxmstdl114m";

        public GImage m_bar;

        public UI_Bar_Life_Fight_1()
        {
        }

        public static UI_Bar_Life_Fight_1 CreateInstance()
        {
            return (UI_Bar_Life_Fight_1)UIPackage.CreateObject("Home", "Bar_Life_Fight_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_bar = (GImage)GetChildAt(0);
        }
    }
}
