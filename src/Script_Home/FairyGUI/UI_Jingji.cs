/*
 * Binds the "Jingji" component of the "Home" package. CreateInstance loads it. ConstructFromXML
 * runs after the base build and reads one controller and fifteen children by index, including
 * labels, several text fields, a group, a GList and three buttons. No handlers, texts or list
 * items are set in this class.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Jingji : GComponent
    {
        public const string URL = "ui://d5tdyxmsi6hi2r";

        public Controller m_ctrl_cd;
        public UI_Panel_10 m_frame;
        public UI_Btn_Icon m_btn_help;
        public UI_Label_Jingji m_label_xunzhang;
        public UI_Label_Jingji m_label_remainCount;
        public GImage m_n14;
        public GTextField m_text_ranking;
        public GTextField m_t1;
        public GTextField m_text_waitingTime;
        public GGroup m_cdGroup;
        public GTextField m_t2;
        public GImage m_n18;
        public GList m_list;
        public UI_Btn_Yellow m_btn_rankingList;
        public UI_Btn_Yellow m_btn_zhenrong;
        public UI_Btn_Green m_btn_jingjiShop;

        public static UI_Jingji CreateInstance()
        {
            return (UI_Jingji)UIPackage.CreateObject("Home", "Jingji");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // This is the only controller, read at index 0 of the controller sequence, which is
            // separate from the child indices.
            m_ctrl_cd = GetControllerAt(0);
            m_frame = (UI_Panel_10)GetChildAt(0);
            m_btn_help = (UI_Btn_Icon)GetChildAt(1);
            m_label_xunzhang = (UI_Label_Jingji)GetChildAt(2);
            m_label_remainCount = (UI_Label_Jingji)GetChildAt(3);
            m_n14 = (GImage)GetChildAt(4);
            m_text_ranking = (GTextField)GetChildAt(5);
            m_t1 = (GTextField)GetChildAt(6);
            m_text_waitingTime = (GTextField)GetChildAt(7);
            // The group at index 8 takes a child slot, so the children after it start at 9.
            m_cdGroup = (GGroup)GetChildAt(8);
            m_t2 = (GTextField)GetChildAt(9);
            m_n18 = (GImage)GetChildAt(10);
            // The list is only stored; nothing here fills it.
            m_list = (GList)GetChildAt(11);
            m_btn_rankingList = (UI_Btn_Yellow)GetChildAt(12);
            m_btn_zhenrong = (UI_Btn_Yellow)GetChildAt(13);
            m_btn_jingjiShop = (UI_Btn_Green)GetChildAt(14);
        }
    }
}
