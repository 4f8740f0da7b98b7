/*
 * Binds the "JinengHezuoShuomingItem" label from the "Home" package. After the base build,
 * ConstructFromXML reads one controller and six children by index, including a graph, a
 * UI_Label_Yongbing icon, a title text field and three state labels.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_JinengHezuoShuomingItem : GLabel
    {
        public const string URL = "ui://d5tdyxmsrcboio";

        public Controller m_ctrl_state;
        public GGraph m_n23;
        public UI_Label_Yongbing m_icon;
        public GTextField m_title;
        public UI_Label_Hero_Active_State m_n19;
        public UI_Label_Hero_Active_State m_n20;
        public UI_Label_Hero_Active_State m_n21;

        public static UI_JinengHezuoShuomingItem CreateInstance()
        {
            return (UI_JinengHezuoShuomingItem)UIPackage.CreateObject("Home", "JinengHezuoShuomingItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The controller index is counted apart from children, so controller 0 and child 0 are
            // separate objects.
            m_ctrl_state = GetControllerAt(0);
            m_n23 = (GGraph)GetChildAt(0);
            m_icon = (UI_Label_Yongbing)GetChildAt(1);
            m_title = (GTextField)GetChildAt(2);
            // Three UI_Label_Hero_Active_State children sit at consecutive indices 3 to 5.
            m_n19 = (UI_Label_Hero_Active_State)GetChildAt(3);
            m_n20 = (UI_Label_Hero_Active_State)GetChildAt(4);
            m_n21 = (UI_Label_Hero_Active_State)GetChildAt(5);
        }
    }
}
