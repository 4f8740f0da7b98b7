/*
 * Typed binding for the Home button Btn_Fenglinhuoshan_2: ConstructFromXML caches four
 * UI_Label_Prop_6 children at indices 0 to 3 after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Btn_Fenglinhuoshan_2 : GButton
    {
        public const string URL = "ui://d5tdyxmsm13t1cu";

        public UI_Label_Prop_6 m_label_feng;
        public UI_Label_Prop_6 m_label_lin;
        public UI_Label_Prop_6 m_label_huo;
        public UI_Label_Prop_6 m_label_shan;

        public UI_Btn_Fenglinhuoshan_2()
        {
        }

        public static UI_Btn_Fenglinhuoshan_2 CreateInstance()
        {
            return (UI_Btn_Fenglinhuoshan_2)UIPackage.CreateObject("Home", "Btn_Fenglinhuoshan_2");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Each cast needs the child to be a UI_Label_Prop_6 instance, and a different type in
            // any of these slots throws during construction.
            m_label_feng = (UI_Label_Prop_6)GetChildAt(0);
            m_label_lin = (UI_Label_Prop_6)GetChildAt(1);
            m_label_huo = (UI_Label_Prop_6)GetChildAt(2);
            m_label_shan = (UI_Label_Prop_6)GetChildAt(3);
        }
    }
}
