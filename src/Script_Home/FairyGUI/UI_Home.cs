/*
 * Gives the "Home" component of the "Home" package typed access to its parts. CreateInstance asks
 * UIPackage to build the object, FairyGUI then calls ConstructFromXML, and that override stores
 * seven controllers and twenty children in public fields. Other code reads these fields instead of
 * looking parts up by name. The fields stay null until construction has run. Every lookup is by
 * position, so the editor layout and the indices below must change together.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Home : GComponent
    {
        /// <summary>
        /// Resource URL of this component's package item; CreateInstance builds the object by
        /// package and item name instead.
        /// </summary>
        public const string URL = "ui://d5tdyxmsbbjv2";

        public Controller m_ctrl_home;
        public Controller m_ctrl_yongbing_lock;
        public Controller m_ctrl_jingji_lock;
        public Controller m_ctrl_shangdian_lock;
        public Controller m_ctrl_zhaohuan_lock;
        public Controller m_ctrl_beibao_lock;
        public Controller m_ctrl_tab_state;
        public GImage m_n35;
        public GImage m_n36;
        public GImage m_n6;
        public UI_Label_Data_State_1 m_label_fight;
        public UI_Label_Data_State_Buy m_label_mianbao;
        public UI_Label_Data_State_Buy m_label_gold;
        public UI_Label_Data_State_Buy m_label_zuanshi;
        public GImage m_n18;
        public UI_Btn_Home_Tab m_btn_zhucheng;
        public UI_Btn_Home_Tab m_btn_yongbing;
        public UI_Btn_Home_Tab m_btn_jingji;
        public UI_Btn_Home_Tab m_btn_shangdian;
        public UI_Btn_Home_Tab m_btn_zhaohuan;
        public UI_Btn_Home_Tab m_btn_beibao;
        public UI_Btn_Home_Tab_Lock m_btn_yongbing_lock;
        public UI_Btn_Home_Tab_Lock m_btn_jingji_lock;
        public UI_Btn_Home_Tab_Lock m_btn_shangdian_lock;
        public UI_Btn_Home_Tab_Lock m_btn_zhaohuan_lock;
        public UI_Btn_Home_Tab_Lock m_btn_beibao_lock;
        public GGroup m_n33;

        public static UI_Home CreateInstance()
        {
            // The cast throws InvalidCastException if the object built for this item is not a
            // UI_Home.
            return (UI_Home)UIPackage.CreateObject("Home", "Home");
        }

        public override void ConstructFromXML(XML xml)
        {
            // Must run first, because it creates the controllers and children that the lookups
            // below read.
            base.ConstructFromXML(xml);

            // Controllers are counted apart from children, so each sequence starts at index 0.
            m_ctrl_home = GetControllerAt(0);
            m_ctrl_yongbing_lock = GetControllerAt(1);
            m_ctrl_jingji_lock = GetControllerAt(2);
            m_ctrl_shangdian_lock = GetControllerAt(3);
            m_ctrl_zhaohuan_lock = GetControllerAt(4);
            m_ctrl_beibao_lock = GetControllerAt(5);
            m_ctrl_tab_state = GetControllerAt(6);
            // Children 0 to 19 are read with no gaps. Adding, removing or reordering one in the
            // layout shifts the later indices, so a cast then throws or a field binds the wrong
            // object.
            m_n35 = (GImage)GetChildAt(0);
            m_n36 = (GImage)GetChildAt(1);
            m_n6 = (GImage)GetChildAt(2);
            m_label_fight = (UI_Label_Data_State_1)GetChildAt(3);
            m_label_mianbao = (UI_Label_Data_State_Buy)GetChildAt(4);
            m_label_gold = (UI_Label_Data_State_Buy)GetChildAt(5);
            m_label_zuanshi = (UI_Label_Data_State_Buy)GetChildAt(6);
            m_n18 = (GImage)GetChildAt(7);
            m_btn_zhucheng = (UI_Btn_Home_Tab)GetChildAt(8);
            m_btn_yongbing = (UI_Btn_Home_Tab)GetChildAt(9);
            m_btn_jingji = (UI_Btn_Home_Tab)GetChildAt(10);
            m_btn_shangdian = (UI_Btn_Home_Tab)GetChildAt(11);
            m_btn_zhaohuan = (UI_Btn_Home_Tab)GetChildAt(12);
            m_btn_beibao = (UI_Btn_Home_Tab)GetChildAt(13);
            m_btn_yongbing_lock = (UI_Btn_Home_Tab_Lock)GetChildAt(14);
            m_btn_jingji_lock = (UI_Btn_Home_Tab_Lock)GetChildAt(15);
            m_btn_shangdian_lock = (UI_Btn_Home_Tab_Lock)GetChildAt(16);
            m_btn_zhaohuan_lock = (UI_Btn_Home_Tab_Lock)GetChildAt(17);
            m_btn_beibao_lock = (UI_Btn_Home_Tab_Lock)GetChildAt(18);
            // A group takes a child index like any other widget.
            m_n33 = (GGroup)GetChildAt(19);
        }
    }
}
