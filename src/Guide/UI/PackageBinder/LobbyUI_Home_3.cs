/*
 * Wraps a Home component that holds a scene child, a group, a name label, five entry buttons, one
 * icon button and two further entry items. ConstructFromXML maps one controller and eleven
 * children, at indices 0 to 10, onto fields once, at the time the package builds the object.
 */
namespace Home
{
    using FairyGUI;
    using FairyGUI.Utils;
    using UnityEngine;
    public class UI_Zhucheng : GComponent
    {
        public Controller m_ctrl_home;
        public UI_Zhucheng_Scene m_zhucheng;
        public GGroup m_zhuchengGroup;
        public GTextField m_text_name;
        public UI_Btn_Zhucheng_Entry m_btn_maoxian;
        public UI_Btn_Zhucheng_Entry m_btn_wujin;
        public UI_Btn_Zhucheng_Entry m_btn_jingji;
        public UI_Btn_Zhucheng_Entry m_btn_jiuguan;
        public UI_Btn_Zhucheng_Entry m_btn_shangdian;
        public UI_Btn_Icon m_btn_shezhi;
        public UI_Btn_Zhucheng_Entry_BtnItem m_btn_huodong;
        public UI_Btn_Zhucheng_Entry_BtnItem m_btn_duihuanma;
        public const string URL = "ui://d5tdyxmsy6hqiv";
        public static UI_Zhucheng CreateInstance()
        {
            return (UI_Zhucheng) UIPackage.CreateObject("Home", "Zhucheng");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // This controller and the one of the same name in UI_Zhucheng_Scene are read from
            // different components, so they are separate objects, and nothing here keeps them in
            // step.
            this.m_ctrl_home = this.GetControllerAt(0);
            // Child 0 is a UI_Zhucheng_Scene, whose own m_zhucheng holds a UI_Zhucheng_Scene_1, so
            // the building buttons are reached as m_zhucheng.m_zhucheng.
            this.m_zhucheng = (UI_Zhucheng_Scene) this.GetChildAt(0);
            this.m_zhuchengGroup = (GGroup) this.GetChildAt(1);
            this.m_text_name = (GTextField) this.GetChildAt(2);
            this.m_btn_maoxian = (UI_Btn_Zhucheng_Entry) this.GetChildAt(3);
            this.m_btn_wujin = (UI_Btn_Zhucheng_Entry) this.GetChildAt(4);
            this.m_btn_jingji = (UI_Btn_Zhucheng_Entry) this.GetChildAt(5);
            this.m_btn_jiuguan = (UI_Btn_Zhucheng_Entry) this.GetChildAt(6);
            this.m_btn_shangdian = (UI_Btn_Zhucheng_Entry) this.GetChildAt(7);
            this.m_btn_shezhi = (UI_Btn_Icon) this.GetChildAt(8);
            this.m_btn_huodong = (UI_Btn_Zhucheng_Entry_BtnItem) this.GetChildAt(9);
            this.m_btn_duihuanma = (UI_Btn_Zhucheng_Entry_BtnItem) this.GetChildAt(10);
        }
    }
}
