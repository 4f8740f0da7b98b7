/*
 * Typed binding for the Home button Btn_Green: ConstructFromXML caches controller 0 as m_button,
 * then image child 0 and text child 1, after the base class builds them.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Btn_Green : GButton
    {
        public const string URL = "ui://d5tdyxmsruc583";

        public Controller m_button;
        public GImage m_n1;
        public GTextField m_title;

        public UI_Btn_Green()
        {
        }

        public static UI_Btn_Green CreateInstance()
        {
            return (UI_Btn_Green)UIPackage.CreateObject("Home", "Btn_Green");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetControllerAt(0);
            m_n1 = (GImage)GetChildAt(0);
            m_title = (GTextField)GetChildAt(1);
        }
    }
}
