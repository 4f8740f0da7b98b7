/*
 * Binds the "Jiegu" component of the "Home" package. CreateInstance loads it, and ConstructFromXML
 * stores eight children by index once the base build has run. They include a panel frame, a GList,
 * two UI_Label_Data_State_2 labels and two buttons. No list items, texts or click handlers are set
 * up in this class.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Jiegu : GComponent
    {
        public const string URL = "ui://d5tdyxmsruc584";

        public UI_Panel_1 m_frame;
        public UI_Label_Hero_Jineng m_label_jineng;
        public GImage m_n51;
        public GList m_list;
        public UI_Label_Data_State_2 m_label_heroCount;
        public UI_Label_Data_State_2 m_label_convertCount;
        public UI_Btn_Jiegu m_btn_jiegu;
        public UI_Btn_Home_Tab_Transparent m_btn_yongbing;

        public static UI_Jiegu CreateInstance()
        {
            return (UI_Jiegu)UIPackage.CreateObject("Home", "Jiegu");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_frame = (UI_Panel_1)GetChildAt(0);
            m_label_jineng = (UI_Label_Hero_Jineng)GetChildAt(1);
            m_n51 = (GImage)GetChildAt(2);
            // The list is only stored here; nothing in this class adds items to it.
            m_list = (GList)GetChildAt(3);
            m_label_heroCount = (UI_Label_Data_State_2)GetChildAt(4);
            m_label_convertCount = (UI_Label_Data_State_2)GetChildAt(5);
            m_btn_jiegu = (UI_Btn_Jiegu)GetChildAt(6);
            m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(7);
        }
    }
}
