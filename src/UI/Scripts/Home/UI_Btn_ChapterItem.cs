/*
 * Typed binding for the Home button Btn_ChapterItem: CreateInstance builds it, and
 * ConstructFromXML caches two controllers and eight children, images and text fields, each by
 * index after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Btn_ChapterItem : GButton
    {
        public const string URL = "ui://d5tdyxmsi6hi33";

        public Controller m_state;
        public Controller m_button;
        public GImage m_n7;
        public GTextField m_n9;
        public GImage m_n13;
        public GTextField m_n10;
        public GTextField m_id;
        public GTextField m_title;
        public GImage m_n11;
        public GTextField m_fightLimit;

        public UI_Btn_ChapterItem()
        {
        }

        public static UI_Btn_ChapterItem CreateInstance()
        {
            return (UI_Btn_ChapterItem)UIPackage.CreateObject("Home", "Btn_ChapterItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // m_state is controller 0 and m_button is controller 1, so swapping the controllers in
            // the editor swaps what these fields hold.
            m_state = GetControllerAt(0);
            m_button = GetControllerAt(1);
            m_n7 = (GImage)GetChildAt(0);
            m_n9 = (GTextField)GetChildAt(1);
            m_n13 = (GImage)GetChildAt(2);
            m_n10 = (GTextField)GetChildAt(3);
            // The text fields m_id, m_title and m_fightLimit are children 4, 5 and 7, with image
            // child 6 between them.
            m_id = (GTextField)GetChildAt(4);
            m_title = (GTextField)GetChildAt(5);
            m_n11 = (GImage)GetChildAt(6);
            m_fightLimit = (GTextField)GetChildAt(7);
        }
    }
}
