/*
 * Typed binding for the "Hud_LifeBar_Red" progress bar in the "Home" package. After the base
 * build, ConstructFromXML takes child 0 as an image and child 1 as a UI_Bar_Life_Fight_2. Either
 * cast throws if the layout holds another type there.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Hud_LifeBar_Red : GProgressBar
    {
        public const string URL = "ui://d5tdyxmsif909d";

        public GImage m_n6;
        public UI_Bar_Life_Fight_2 m_bar;

        public static UI_Hud_LifeBar_Red CreateInstance()
        {
            return (UI_Hud_LifeBar_Red)UIPackage.CreateObject("Home", "Hud_LifeBar_Red");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n6 = (GImage)GetChildAt(0);
            m_bar = (UI_Bar_Life_Fight_2)GetChildAt(1);
        }
    }
}
