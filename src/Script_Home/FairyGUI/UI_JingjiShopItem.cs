/*
 * Binds the "JingjiShopItem" label from the "Home" package. After the base build, ConstructFromXML
 * reads one controller and six children by index, among them a hero label, a prop label, two text
 * fields and a buy button.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_JingjiShopItem : GLabel
    {
        public const string URL = "ui://d5tdyxmshc3bgy";

        public Controller m_ctrl_type;
        public GImage m_n15;
        public UI_Label_Yongbing m_icon_hero;
        public UI_Label_Prop m_icon_prop;
        public GTextField m_text_name;
        public GTextField m_text_desc;
        public UI_Btn_JingjiShop_Buy m_btn_buy;

        public static UI_JingjiShopItem CreateInstance()
        {
            return (UI_JingjiShopItem)UIPackage.CreateObject("Home", "JingjiShopItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_type = GetControllerAt(0);
            m_n15 = (GImage)GetChildAt(0);
            // The hero label at index 1 and the prop label at index 2 are both bound every time;
            // this method shows or hides neither.
            m_icon_hero = (UI_Label_Yongbing)GetChildAt(1);
            m_icon_prop = (UI_Label_Prop)GetChildAt(2);
            m_text_name = (GTextField)GetChildAt(3);
            m_text_desc = (GTextField)GetChildAt(4);
            m_btn_buy = (UI_Btn_JingjiShop_Buy)GetChildAt(5);
        }
    }
}
