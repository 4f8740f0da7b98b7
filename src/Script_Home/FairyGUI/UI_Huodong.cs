/*
 * Binds the "Huodong" component of the "Home" package. ConstructFromXML runs after the base build
 * and reads three children in order: a UI_Panel_1 frame, an image and a UI_Label_Huodong. If the
 * child order changes, these casts throw.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Huodong : GComponent
    {
        public const string URL = "ui://d5tdyxmsmglae1dt";

        public UI_Panel_1 m_frame;
        public GImage m_n1;
        public UI_Label_Huodong m_huodong;

        public static UI_Huodong CreateInstance()
        {
            return (UI_Huodong)UIPackage.CreateObject("Home", "Huodong");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_frame = (UI_Panel_1)GetChildAt(0);
            m_n1 = (GImage)GetChildAt(1);
            m_huodong = (UI_Label_Huodong)GetChildAt(2);
        }
    }
}
