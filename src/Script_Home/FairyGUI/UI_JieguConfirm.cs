/*
 * Binds the "JieguConfirm" component of the "Home" package. After the base build, ConstructFromXML
 * stores a UI_Panel_6 frame, two UI_Label_Data_State_2 labels and two buttons by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_JieguConfirm : GComponent
    {
        public const string URL = "ui://d5tdyxmsruc589";

        public UI_Panel_6 m_frame;
        public UI_Label_Data_State_2 m_label_heroCount;
        public UI_Label_Data_State_2 m_label_convertCount;
        public UI_Btn_X m_btn_canel;
        public UI_Btn_V m_btn_confirm;

        public static UI_JieguConfirm CreateInstance()
        {
            return (UI_JieguConfirm)UIPackage.CreateObject("Home", "JieguConfirm");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_frame = (UI_Panel_6)GetChildAt(0);
            m_label_heroCount = (UI_Label_Data_State_2)GetChildAt(1);
            m_label_convertCount = (UI_Label_Data_State_2)GetChildAt(2);
            // Index 3 is a UI_Btn_X and index 4 a UI_Btn_V. If the two are swapped in the layout,
            // both casts throw.
            m_btn_canel = (UI_Btn_X)GetChildAt(3);
            m_btn_confirm = (UI_Btn_V)GetChildAt(4);
        }
    }
}
