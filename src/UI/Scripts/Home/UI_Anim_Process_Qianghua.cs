/*
 * Typed binding for Anim_Process_Qianghua in the Home package: CreateInstance builds it, and
 * ConstructFromXML caches a progress-bar child, an image and three transitions by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Anim_Process_Qianghua : GComponent
    {
        public const string URL = "ui://d5tdyxmsnwfz55";

        public UI_Bar_Process m_n3;
        public GImage m_n4;
        public Transition m_anim_succeed;
        public Transition m_anim_init;
        public Transition m_anim_failed;

        public UI_Anim_Process_Qianghua()
        {
        }

        public static UI_Anim_Process_Qianghua CreateInstance()
        {
            return (UI_Anim_Process_Qianghua)UIPackage.CreateObject("Home", "Anim_Process_Qianghua");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n3 = (UI_Bar_Process)GetChildAt(0);
            m_n4 = (GImage)GetChildAt(1);
            // Transitions are taken in definition order, so index 0 is bound to succeed, 1 to init
            // and 2 to failed.
            m_anim_succeed = GetTransitionAt(0);
            m_anim_init = GetTransitionAt(1);
            m_anim_failed = GetTransitionAt(2);
        }
    }
}
