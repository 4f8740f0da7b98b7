/*
 * Typed binding for the Home button Btn_Close: ConstructFromXML calls the base first, then caches
 * controller 0 and image child 0 in the fields declared above.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Btn_Close : GButton
    {
        public const string URL = "ui://d5tdyxmsr9tr69";

        public Controller m_button;
        public GImage m_n1;

        public UI_Btn_Close()
        {
        }

        public static UI_Btn_Close CreateInstance()
        {
            return (UI_Btn_Close)UIPackage.CreateObject("Home", "Btn_Close");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetControllerAt(0);
            m_n1 = (GImage)GetChildAt(0);
        }
    }
}
