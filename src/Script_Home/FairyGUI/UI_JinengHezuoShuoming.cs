/*
 * Binds "JinengHezuoShuoming" from the "Home" package. ConstructFromXML runs after the base build
 * and stores four children by position: an image, a GList, a UI_Panel_7 frame and a transparent
 * tab button.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_JinengHezuoShuoming : GComponent
    {
        public const string URL = "ui://d5tdyxmsrcboij";

        public GImage m_n2;
        public GList m_list;
        public UI_Panel_7 m_frame;
        public UI_Btn_Home_Tab_Transparent m_btn_yongbing;

        public static UI_JinengHezuoShuoming CreateInstance()
        {
            return (UI_JinengHezuoShuoming)UIPackage.CreateObject("Home", "JinengHezuoShuoming");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n2 = (GImage)GetChildAt(0);
            // Nothing here adds items to the list; it is only stored.
            m_list = (GList)GetChildAt(1);
            m_frame = (UI_Panel_7)GetChildAt(2);
            m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(3);
        }
    }
}
