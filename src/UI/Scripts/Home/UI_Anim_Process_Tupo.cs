/*
 * Typed binding for Anim_Process_Tupo in the Home package: ConstructFromXML caches a nested
 * UI_Bar_Process, an image and two transitions, all by index, after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Anim_Process_Tupo : GComponent
    {
        public const string URL = "ui://d5tdyxmsr9tr6h";

        public UI_Bar_Process m_n3;
        public GImage m_n4;
        public Transition m_anim_process;
        public Transition m_anim_init;

        public UI_Anim_Process_Tupo()
        {
        }

        public static UI_Anim_Process_Tupo CreateInstance()
        {
            return (UI_Anim_Process_Tupo)UIPackage.CreateObject("Home", "Anim_Process_Tupo");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Indices follow the component's child order, so reordering children in the editor
            // shifts them and breaks these casts.
            m_n3 = (UI_Bar_Process)GetChildAt(0);
            m_n4 = (GImage)GetChildAt(1);
            m_anim_process = GetTransitionAt(0);
            m_anim_init = GetTransitionAt(1);
        }
    }
}
