/*
 * Binds the "Hud_Boss" item of the "Home" package. CreateInstance builds it, and ConstructFromXML
 * then stores its only bound child, the image at index 0, in m_n0.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Hud_Boss : GComponent
    {
        public const string URL = "ui://d5tdyxmskkpfg1";

        public GImage m_n0;

        public static UI_Hud_Boss CreateInstance()
        {
            return (UI_Hud_Boss)UIPackage.CreateObject("Home", "Hud_Boss");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n0 = (GImage)GetChildAt(0);
        }
    }
}
