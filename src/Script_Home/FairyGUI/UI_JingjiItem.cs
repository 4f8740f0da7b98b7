/*
 * Binds the "JingjiItem" label from the "Home" package. After the base build, ConstructFromXML
 * reads eight children by index, including a UI_Label_Yongbing, three text fields and a
 * UI_Btn_Jingji_Fight button.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_JingjiItem : GLabel
    {
        public const string URL = "ui://d5tdyxmshc3bgp";

        public GImage m_n20;
        public UI_Label_Yongbing m_btn_icon;
        public GImage m_n22;
        public GTextField m_text_ranking;
        public GTextField m_text_name;
        public GImage m_n27;
        public GTextField m_text_fight;
        public UI_Btn_Jingji_Fight m_btn_fight;

        public static UI_JingjiItem CreateInstance()
        {
            return (UI_JingjiItem)UIPackage.CreateObject("Home", "JingjiItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Images sit at 0, 2 and 5 between the other widgets, so every index counts them too.
            m_n20 = (GImage)GetChildAt(0);
            m_btn_icon = (UI_Label_Yongbing)GetChildAt(1);
            m_n22 = (GImage)GetChildAt(2);
            m_text_ranking = (GTextField)GetChildAt(3);
            m_text_name = (GTextField)GetChildAt(4);
            m_n27 = (GImage)GetChildAt(5);
            m_text_fight = (GTextField)GetChildAt(6);
            // The last child, at index 7; no click handler is attached here.
            m_btn_fight = (UI_Btn_Jingji_Fight)GetChildAt(7);
        }
    }
}
