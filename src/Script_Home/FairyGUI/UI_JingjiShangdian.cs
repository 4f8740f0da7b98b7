/*
 * Binds the "JingjiShangdian" component of the "Home" package. Once the base build has run,
 * ConstructFromXML stores eight children by index: a panel frame, three UI_Label_Jingji labels, an
 * image, a GList, a transparent tab button and a graph.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_JingjiShangdian : GComponent
    {
        public const string URL = "ui://d5tdyxmshc3bgw";

        public UI_Panel_1 m_frame;
        public UI_Label_Jingji m_label_xunzhang;
        public UI_Label_Jingji m_label_suipian;
        public UI_Label_Jingji m_label_gold;
        public GImage m_n5;
        public GList m_list;
        public UI_Btn_Home_Tab_Transparent m_btn_jingji;
        public GGraph m_popupArea;

        public static UI_JingjiShangdian CreateInstance()
        {
            return (UI_JingjiShangdian)UIPackage.CreateObject("Home", "JingjiShangdian");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_frame = (UI_Panel_1)GetChildAt(0);
            m_label_xunzhang = (UI_Label_Jingji)GetChildAt(1);
            m_label_suipian = (UI_Label_Jingji)GetChildAt(2);
            m_label_gold = (UI_Label_Jingji)GetChildAt(3);
            m_n5 = (GImage)GetChildAt(4);
            m_list = (GList)GetChildAt(5);
            m_btn_jingji = (UI_Btn_Home_Tab_Transparent)GetChildAt(6);
            // Child 7, the last, is a GGraph. Nothing here positions a popup with it or shows one.
            m_popupArea = (GGraph)GetChildAt(7);
        }
    }
}
