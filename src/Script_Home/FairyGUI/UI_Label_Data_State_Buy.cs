/*
 * Wraps the "Label_Data_State_Buy" label from the "Home" package. After the base build,
 * ConstructFromXML stores an image, a loader, a text field and a UI_Btn_Buy from child indices 0
 * to 3.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Label_Data_State_Buy : GLabel
    {
        public const string URL = "ui://d5tdyxmsq2e311";

        public GImage m_n2;
        public GLoader m_icon;
        public GTextField m_title;
        public UI_Btn_Buy m_btn_buy;

        public static UI_Label_Data_State_Buy CreateInstance()
        {
            return (UI_Label_Data_State_Buy)UIPackage.CreateObject("Home", "Label_Data_State_Buy");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n2 = (GImage)GetChildAt(0);
            m_icon = (GLoader)GetChildAt(1);
            m_title = (GTextField)GetChildAt(2);
            m_btn_buy = (UI_Btn_Buy)GetChildAt(3);
        }
    }
}
