/*
 * Typed binding for the Home package component Anim_Boss_Appear: CreateInstance builds it, and
 * ConstructFromXML caches its image and two transitions by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Anim_Boss_Appear : GLabel
    {
        public const string URL = "ui://d5tdyxmsq26sfo";

        public GImage m_n1;
        public Transition m_anim_appear;
        public Transition m_anim_init;

        public UI_Anim_Boss_Appear()
        {
        }

        public static UI_Anim_Boss_Appear CreateInstance()
        {
            return (UI_Anim_Boss_Appear)UIPackage.CreateObject("Home", "Anim_Boss_Appear");
        }

        public override void ConstructFromXML(XML xml)
        {
            // Base construction must run first, because it creates the children and transitions
            // that are indexed below.
            base.ConstructFromXML(xml);

            m_n1 = (GImage)GetChildAt(0);
            m_anim_appear = GetTransitionAt(0);
            m_anim_init = GetTransitionAt(1);
        }
    }
}
