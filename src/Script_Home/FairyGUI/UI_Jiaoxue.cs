/*
 * Binds the "Jiaoxue" component of the "Home" package. After the base build, ConstructFromXML
 * reads one controller and twelve children by index into public fields. Two of those children are
 * groups, at indices 4 and 11. Both occupy child slots, so they count toward every later index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Jiaoxue : GComponent
    {
        public const string URL = "ui://d5tdyxmsf4nqpj";

        public Controller m_ctrl_type;
        public UI_Panel_17 m_frame;
        public GImage m_n5;
        public GImage m_n3;
        public GTextField m_n6;
        public GGroup m_tupianGroup;
        public UI_Panel_61 m_frame2;
        public GImage m_n9;
        public GLoader m_tile_icon;
        public GTextField m_text_tile_name;
        public GTextField m_text_tile_descr;
        public UI_Btn_V m_btn_tile_confirm;
        public GGroup m_geziGroup;

        public static UI_Jiaoxue CreateInstance()
        {
            return (UI_Jiaoxue)UIPackage.CreateObject("Home", "Jiaoxue");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // This is the only controller, read at index 0. Controller and child indices are
            // counted separately, so both start at 0.
            m_ctrl_type = GetControllerAt(0);
            m_frame = (UI_Panel_17)GetChildAt(0);
            m_n5 = (GImage)GetChildAt(1);
            m_n3 = (GImage)GetChildAt(2);
            m_n6 = (GTextField)GetChildAt(3);
            // Adding or removing a group shifts every later child index, the same as adding or
            // removing a widget.
            m_tupianGroup = (GGroup)GetChildAt(4);
            m_frame2 = (UI_Panel_61)GetChildAt(5);
            m_n9 = (GImage)GetChildAt(6);
            m_tile_icon = (GLoader)GetChildAt(7);
            m_text_tile_name = (GTextField)GetChildAt(8);
            m_text_tile_descr = (GTextField)GetChildAt(9);
            // The confirm button at index 10 is cast to UI_Btn_V; no handler is attached to it
            // here.
            m_btn_tile_confirm = (UI_Btn_V)GetChildAt(10);
            m_geziGroup = (GGroup)GetChildAt(11);
        }
    }
}
