/*
 * Binds the "JinengShuoming" component of the "Home" package. After the base build,
 * ConstructFromXML stores an image, two text fields and a UI_Panel_7 frame by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_JinengShuoming : GComponent
    {
        public const string URL = "ui://d5tdyxmso457f6";

        public GImage m_n22;
        public GTextField m_text_name;
        public GTextField m_text_desc;
        public UI_Panel_7 m_frame;

        public static UI_JinengShuoming CreateInstance()
        {
            return (UI_JinengShuoming)UIPackage.CreateObject("Home", "JinengShuoming");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n22 = (GImage)GetChildAt(0);
            m_text_name = (GTextField)GetChildAt(1);
            m_text_desc = (GTextField)GetChildAt(2);
            // The frame is the last child, at index 3, after the image and both text fields.
            m_frame = (UI_Panel_7)GetChildAt(3);
        }
    }
}
