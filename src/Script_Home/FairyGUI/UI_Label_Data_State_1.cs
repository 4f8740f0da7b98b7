/*
 * Wraps the "Label_Data_State_1" label from the "Home" package. Once the base build has made the
 * children, ConstructFromXML stores an image, a loader and a text field from indices 0 to 2.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Label_Data_State_1 : GLabel
    {
        public const string URL = "ui://d5tdyxmso76zs";

        public GImage m_n2;
        public GLoader m_icon;
        public GTextField m_title;

        public static UI_Label_Data_State_1 CreateInstance()
        {
            return (UI_Label_Data_State_1)UIPackage.CreateObject("Home", "Label_Data_State_1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n2 = (GImage)GetChildAt(0);
            m_icon = (GLoader)GetChildAt(1);
            m_title = (GTextField)GetChildAt(2);
        }
    }
}
