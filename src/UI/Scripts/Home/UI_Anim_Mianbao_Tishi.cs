/*
 * Typed binding for the Home component Anim_Mianbao_Tishi: CreateInstance builds it through
 * UIPackage, and ConstructFromXML caches its text field and two transitions by position.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Anim_Mianbao_Tishi : GComponent
    {
        public const string URL = "ui://d5tdyxmsm13t1cv";

        public GTextField m_n2;
        public Transition m_anim_init;
        public Transition m_anim_show;

        public UI_Anim_Mianbao_Tishi()
        {
        }

        public static UI_Anim_Mianbao_Tishi CreateInstance()
        {
            // The cast throws if the package object is not an instance of this class.
            return (UI_Anim_Mianbao_Tishi)UIPackage.CreateObject("Home", "Anim_Mianbao_Tishi");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n2 = (GTextField)GetChildAt(0);
            m_anim_init = GetTransitionAt(0);
            m_anim_show = GetTransitionAt(1);
        }
    }
}
