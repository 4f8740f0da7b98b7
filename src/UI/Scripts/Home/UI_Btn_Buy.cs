/*
 * Typed binding for the Home button Btn_Buy: after the GButton base builds it, ConstructFromXML
 * caches controller 0 and its image child 0, named m_btn_buy.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Btn_Buy : GButton
    {
        public const string URL = "ui://d5tdyxmsq2e312";

        public Controller m_button;
        public GImage m_btn_buy;

        public UI_Btn_Buy()
        {
        }

        public static UI_Btn_Buy CreateInstance()
        {
            return (UI_Btn_Buy)UIPackage.CreateObject("Home", "Btn_Buy");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetControllerAt(0);
            m_btn_buy = (GImage)GetChildAt(0);
        }
    }
}
