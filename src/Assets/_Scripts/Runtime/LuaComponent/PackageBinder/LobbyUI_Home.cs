/*
 * Binds one list-style item component from the Home package to typed fields, so callers reach its
 * parts by name instead of by index. CreateInstance asks the loaded package for the item and casts
 * the result. ConstructFromXML runs while that object is being built and copies one controller and
 * fourteen children, at indices 0 to 13, into the fields.
 */
namespace Home
{
    using FairyGUI;
    using FairyGUI.Utils;
    using UnityEngine;
    public class UI_ZhuanhuanItem : GComponent
    {
        public Controller m_ctrl_hero_exist;
        public GImage m_n59;
        public GLoader m_icon_frame_null;
        public UI_Label_Yongbing m_icon;
        public UI_Btn_Yellow m_btn_xuanze;
        public UI_Btn_Yellow m_btn_genghuan;
        public GImage m_n8;
        public GTextField m_text_name;
        public UI_Label_Zhuanhuanshuxing m_level;
        public UI_Label_Zhuanhuanshuxing m_fight;
        public UI_Label_Zhuanhuanshuxing m_life;
        public UI_Label_Zhuanhuanshuxing m_attack;
        public UI_Label_Zhuanhuanshuxing m_juexing;
        public UI_Label_Zhuanhuanshuxing m_qianghua;
        public UI_Label_Zhuanhuanshuxing m_tupo;
        /// <summary>
        /// Resource id of this item in its package; a binder passes such a constant to
        /// UIObjectFactory.SetPackageItemExtension so that building the item yields this class
        /// rather than a plain GComponent.
        /// </summary>
        public const string URL = "ui://d5tdyxmsruc57x";
        public static UI_ZhuanhuanItem CreateInstance()
        {
            // If no extension is set for this item, the package returns a plain GComponent and
            // this cast throws InvalidCastException.
            return (UI_ZhuanhuanItem) UIPackage.CreateObject("Home", "ZhuanhuanItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Each index must match the child's position in the package's display list; if the
            // layout is reordered, the cast of a shifted child throws.
            this.m_ctrl_hero_exist = this.GetControllerAt(0);
            this.m_n59 = (GImage) this.GetChildAt(0);
            this.m_icon_frame_null = (GLoader) this.GetChildAt(1);
            this.m_icon = (UI_Label_Yongbing) this.GetChildAt(2);
            this.m_btn_xuanze = (UI_Btn_Yellow) this.GetChildAt(3);
            this.m_btn_genghuan = (UI_Btn_Yellow) this.GetChildAt(4);
            this.m_n8 = (GImage) this.GetChildAt(5);
            this.m_text_name = (GTextField) this.GetChildAt(6);
            this.m_level = (UI_Label_Zhuanhuanshuxing) this.GetChildAt(7);
            this.m_fight = (UI_Label_Zhuanhuanshuxing) this.GetChildAt(8);
            this.m_life = (UI_Label_Zhuanhuanshuxing) this.GetChildAt(9);
            this.m_attack = (UI_Label_Zhuanhuanshuxing) this.GetChildAt(10);
            this.m_juexing = (UI_Label_Zhuanhuanshuxing) this.GetChildAt(11);
            this.m_qianghua = (UI_Label_Zhuanhuanshuxing) this.GetChildAt(12);
            this.m_tupo = (UI_Label_Zhuanhuanshuxing) this.GetChildAt(13);
        }
    }
}
