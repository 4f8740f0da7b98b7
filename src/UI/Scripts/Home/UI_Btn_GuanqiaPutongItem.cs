/*
 * Typed binding for the Home button Btn_GuanqiaPutongItem: CreateInstance builds it from the
 * package, and ConstructFromXML caches four controllers and fourteen children, namely loaders,
 * text fields, images, a nested label and a group, each by index. It matches Btn_GuanqiaWuxianItem
 * except for the label type and the label's place in the child order.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
    public class UI_Btn_GuanqiaPutongItem : GButton
    {
        public const string URL = "ui://d5tdyxmstkrdsv";

        public Controller m_ctrl_type;
        public Controller m_ctrl_new;
        public Controller m_ctrl_opened;
        public Controller m_ctrl_firstCloseed;
        public GLoader m_icon_1;
        public GLoader m_icon_2;
        public GTextField m_text_descr;
        public GImage m_n11;
        public GImage m_n12;
        public GImage m_n13;
        public GImage m_n14;
        public GImage m_n24;
        public UI_Label_GuanqiaPutong m_label_guanqia;
        public GTextField m_n26;
        public GTextField m_text_name;
        public GGroup m_n22;
        public GImage m_n21;
        public GImage m_n23;

        public UI_Btn_GuanqiaPutongItem()
        {
        }

        public static UI_Btn_GuanqiaPutongItem CreateInstance()
        {
            return (UI_Btn_GuanqiaPutongItem)UIPackage.CreateObject("Home", "Btn_GuanqiaPutongItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers 0 to 3 are bound in declaration order, and their indices count
            // separately from the children's.
            m_ctrl_type = GetControllerAt(0);
            m_ctrl_new = GetControllerAt(1);
            m_ctrl_opened = GetControllerAt(2);
            m_ctrl_firstCloseed = GetControllerAt(3);
            m_icon_1 = (GLoader)GetChildAt(0);
            m_icon_2 = (GLoader)GetChildAt(1);
            m_text_descr = (GTextField)GetChildAt(2);
            m_n11 = (GImage)GetChildAt(3);
            m_n12 = (GImage)GetChildAt(4);
            m_n13 = (GImage)GetChildAt(5);
            m_n14 = (GImage)GetChildAt(6);
            m_n24 = (GImage)GetChildAt(7);
            // Child 8 must be a UI_Label_GuanqiaPutong. In the Wuxian variant the label is child
            // 10 instead, so the two bindings cannot be swapped for each other.
            m_label_guanqia = (UI_Label_GuanqiaPutong)GetChildAt(8);
            m_n26 = (GTextField)GetChildAt(9);
            m_text_name = (GTextField)GetChildAt(10);
            m_n22 = (GGroup)GetChildAt(11);
            m_n21 = (GImage)GetChildAt(12);
            m_n23 = (GImage)GetChildAt(13);
        }
    }
}
