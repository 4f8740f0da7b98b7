/*
 * Wraps the "Label_GuanqiaPutong" label from the "Home" package. After the base build,
 * ConstructFromXML stores a loader, an image and a text field from child indices 0 to 2.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Label_GuanqiaPutong : GLabel
    {
        public const string URL = "ui://d5tdyxmstkrdst";

        public GLoader m_icon_hero;
        public GImage m_n17;
        public GTextField m_text_power;

        public static UI_Label_GuanqiaPutong CreateInstance()
        {
            return (UI_Label_GuanqiaPutong)UIPackage.CreateObject("Home", "Label_GuanqiaPutong");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_icon_hero = (GLoader)GetChildAt(0);
            m_n17 = (GImage)GetChildAt(1);
            m_text_power = (GTextField)GetChildAt(2);
        }
    }
}
