/*
 * Gives typed access to a small Home panel: CreateInstance builds it from the package, and
 * ConstructFromXML stores its five children, at indices 0 to 4, as an image, two text fields, a
 * UI_Panel_7 frame and a tab-style button.
 */
namespace Home
{
    using FairyGUI;
    using FairyGUI.Utils;
    using UnityEngine;
    public class UI_ZhuanhuanShuoming : GComponent
    {
        public GImage m_n4;
        public GTextField m_t1;
        public GTextField m_n2;
        public UI_Panel_7 m_frame;
        public UI_Btn_Home_Tab_Transparent m_btn_yongbing;
        public const string URL = "ui://d5tdyxmstb3w1dn";
        public static UI_ZhuanhuanShuoming CreateInstance()
        {
            return (UI_ZhuanhuanShuoming) UIPackage.CreateObject("Home", "ZhuanhuanShuoming");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_n4 = (GImage) this.GetChildAt(0);
            this.m_t1 = (GTextField) this.GetChildAt(1);
            this.m_n2 = (GTextField) this.GetChildAt(2);
            // Succeeds only if the child at index 3 was itself built as UI_Panel_7, which needs
            // that item's own extension to be registered.
            this.m_frame = (UI_Panel_7) this.GetChildAt(3);
            this.m_btn_yongbing = (UI_Btn_Home_Tab_Transparent) this.GetChildAt(4);
        }
    }
}
