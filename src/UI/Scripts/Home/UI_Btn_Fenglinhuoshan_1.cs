/*
 * Typed binding for the Home button Btn_Fenglinhuoshan_1: ConstructFromXML caches nine children by
 * index, five images followed by four text fields, and binds no controller.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Btn_Fenglinhuoshan_1 : GButton
    {
        public const string URL = "ui://d5tdyxmsj84x74";

        public GImage m_n11;
        public GImage m_n12;
        public GImage m_n13;
        public GImage m_n14;
        public GImage m_n15;
        public GTextField m_text_feng;
        public GTextField m_text_lin;
        public GTextField m_text_huo;
        public GTextField m_text_shan;

        public UI_Btn_Fenglinhuoshan_1()
        {
        }

        public static UI_Btn_Fenglinhuoshan_1 CreateInstance()
        {
            return (UI_Btn_Fenglinhuoshan_1)UIPackage.CreateObject("Home", "Btn_Fenglinhuoshan_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n11 = (GImage)GetChildAt(0);
            m_n12 = (GImage)GetChildAt(1);
            m_n13 = (GImage)GetChildAt(2);
            m_n14 = (GImage)GetChildAt(3);
            m_n15 = (GImage)GetChildAt(4);
            // The four text fields take indices 5 to 8 in the order feng, lin, huo, shan, right
            // after the five images at 0 to 4, so inserting a child before them shifts every
            // index.
            m_text_feng = (GTextField)GetChildAt(5);
            m_text_lin = (GTextField)GetChildAt(6);
            m_text_huo = (GTextField)GetChildAt(7);
            m_text_shan = (GTextField)GetChildAt(8);
        }
    }
}
