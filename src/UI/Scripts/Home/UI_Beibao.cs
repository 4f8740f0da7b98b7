/*
 * Typed binding for the Home component Beibao: CreateInstance builds it from the package, and
 * ConstructFromXML caches two controllers and fourteen children, from a panel frame and two tab
 * buttons to a list. The fields are assigned only inside ConstructFromXML, so they stay null until
 * it has run. Each child index matches the editor's display order.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Beibao : GComponent
    {
        public const string URL = "ui://d5tdyxmsi6hi2w";

        public Controller m_ctrl_tab;
        public Controller m_ctrl_prop_exist;
        public UI_Panel_1 m_frame;
        public GImage m_n2;
        public UI_Btn_Tab m_tab_prop;
        public UI_Btn_Tab m_tab_res;
        public GImage m_n21;
        public GTextField m_t1;
        public GGroup m_prop_not_exist_group;
        public UI_Label_Prop m_label_prop;
        public GTextField m_text_name;
        public GTextField m_text_desc;
        public UI_Btn_Yellow m_btn_use;
        public GGroup m_prop_exist_group;
        public GImage m_n12;
        public GList m_list;

        public UI_Beibao()
        {
        }

        public static UI_Beibao CreateInstance()
        {
            return (UI_Beibao)UIPackage.CreateObject("Home", "Beibao");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller indices are counted separately from child indices, so both sequences
            // start at 0.
            m_ctrl_tab = GetControllerAt(0);
            m_ctrl_prop_exist = GetControllerAt(1);
            m_frame = (UI_Panel_1)GetChildAt(0);
            m_n2 = (GImage)GetChildAt(1);
            m_tab_prop = (UI_Btn_Tab)GetChildAt(2);
            m_tab_res = (UI_Btn_Tab)GetChildAt(3);
            m_n21 = (GImage)GetChildAt(4);
            m_t1 = (GTextField)GetChildAt(5);
            // Groups count as children too, so m_prop_not_exist_group takes slot 6 and
            // m_prop_exist_group takes slot 11 in the index sequence.
            m_prop_not_exist_group = (GGroup)GetChildAt(6);
            m_label_prop = (UI_Label_Prop)GetChildAt(7);
            m_text_name = (GTextField)GetChildAt(8);
            m_text_desc = (GTextField)GetChildAt(9);
            m_btn_use = (UI_Btn_Yellow)GetChildAt(10);
            m_prop_exist_group = (GGroup)GetChildAt(11);
            m_n12 = (GImage)GetChildAt(12);
            m_list = (GList)GetChildAt(13);
        }
    }
}
