/*
 * Binds the Home package's LevelFight component to typed fields: images, graphs, prop labels,
 * buttons, text fields, animation children and a plain root component. CreateInstance asks
 * UIPackage for the item. During construction FairyGUI calls ConstructFromXML, which runs the base
 * version and then reads 23 children by index. The fields stay null until that method has run.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_LevelFight : GComponent
    {
        public GImage m_n37;
        public GImage m_n38;
        public GGraph m_n30;
        public GGraph m_n31;
        public GImage m_n12;
        public UI_Label_Prop_1 m_label_power;
        public UI_Label_Prop_1 m_label_role;
        public UI_Btn_Prop m_btn_prop;
        public UI_Btn_Pause m_btn_pause;
        public GTextField m_t1;
        public GTextField m_txt_depth;
        public UI_Label_Prop_4 m_label_heian;
        public UI_Label_Prop_4 m_label_du;
        public UI_Label_Prop_4 m_label_gongji;
        public UI_Label_Prop_1 m_label_huoba;
        public UI_Label_Prop_1 m_label_yaoshi;
        public UI_Btn_Fenglinhuoshan_2 m_btn_fenglinhuoshan;
        public GComponent m_iconFly_root;
        public UI_Anim_Boss_Appear m_anim_boss_appear;
        public UI_Label_Prop_1 m_label_fight;
        public UI_Label_Prop_1 m_label_gold;
        public UI_Label_Prop_1 m_label_diamond;
        public UI_Anim_Mianbao_Tishi m_anim_mianbao_tishi;
        public const string URL = "ui://d5tdyxmsif908t";

	public static UI_LevelFight CreateInstance()
		{
			// The cast succeeds only if the package item is bound to this class in FairyGUI's
			// object factory; otherwise it throws InvalidCastException.
			return (UI_LevelFight)UIPackage.CreateObject("Home", "LevelFight");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Each index is the child's position in the editor's display list. Inserting or
			// reordering a child there shifts every later index, so these casts either throw or
			// bind the wrong object.
			m_n37 = (GImage)GetChildAt(0);
			m_n38 = (GImage)GetChildAt(1);
			m_n30 = (GGraph)GetChildAt(2);
			m_n31 = (GGraph)GetChildAt(3);
			m_n12 = (GImage)GetChildAt(4);
			m_label_power = (UI_Label_Prop_1)GetChildAt(5);
			m_label_role = (UI_Label_Prop_1)GetChildAt(6);
			m_btn_prop = (UI_Btn_Prop)GetChildAt(7);
			m_btn_pause = (UI_Btn_Pause)GetChildAt(8);
			m_t1 = (GTextField)GetChildAt(9);
			m_txt_depth = (GTextField)GetChildAt(10);
			m_label_heian = (UI_Label_Prop_4)GetChildAt(11);
			m_label_du = (UI_Label_Prop_4)GetChildAt(12);
			m_label_gongji = (UI_Label_Prop_4)GetChildAt(13);
			m_label_huoba = (UI_Label_Prop_1)GetChildAt(14);
			m_label_yaoshi = (UI_Label_Prop_1)GetChildAt(15);
			m_btn_fenglinhuoshan = (UI_Btn_Fenglinhuoshan_2)GetChildAt(16);
			m_iconFly_root = (GComponent)GetChildAt(17);
			m_anim_boss_appear = (UI_Anim_Boss_Appear)GetChildAt(18);
			m_label_fight = (UI_Label_Prop_1)GetChildAt(19);
			m_label_gold = (UI_Label_Prop_1)GetChildAt(20);
			m_label_diamond = (UI_Label_Prop_1)GetChildAt(21);
			m_anim_mianbao_tishi = (UI_Anim_Mianbao_Tishi)GetChildAt(22);
		}
	}
}
