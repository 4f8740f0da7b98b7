/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	/// <summary>
	/// Derives from GLabel rather than GComponent. It binds four controllers, seventeen children
	/// and one transition, and the groups are counted among the children.
	/// </summary>
	public class UI_YongbingShengjiItem : GLabel
	{
		public const string URL = "ui://d5tdyxmsnauf3w";

		public Controller m_ctrl_state;
		public Controller m_ctrl_shengji_more;
		public Controller m_ctrl_shengji;
		public Controller m_ctrl_qianghua;
		public GImage m_n3;
		public UI_Label_Yongbing m_icon;
		public GTextField m_title;
		public GImage m_n5;
		public GTextField m_text_fight;
		public UI_Bar_Star m_bar_star;
		public GComponent m_shengji_fly_root;
		public UI_Btn_YongbingShengji m_btn_shengji;
		public UI_Btn_YongbingShengji_More m_btn_shengji_more;
		public GComponent m_effect_root;
		public GGroup m_group_shengji_shengji;
		public UI_Btn_YongbingJuexing m_btn_juexing;
		public GGroup m_group_shengji_juexing;
		public GGroup m_group_shengji;
		public UI_Btn_YongbingQianghua m_btn_qianghua;
		public UI_Btn_YongbingTupo m_btn_tupo;
		public GGroup m_group_qianghua;
		public Transition m_anim_shengji;

		public static UI_YongbingShengjiItem CreateInstance()
		{
			// Creates the Home package's YongbingShengjiItem component. The cast throws unless it
			// is this class.
			return (UI_YongbingShengjiItem)UIPackage.CreateObject("Home","YongbingShengjiItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Builds the children, controllers and transitions first, because all three lists are
			// read below.
			base.ConstructFromXML(xml);

			// The four controllers take indices 0 to 3 in their own list. Four fields share the
			// Controller type, so reordering the controllers misbinds them without an error.
			m_ctrl_state = GetControllerAt(0);
			m_ctrl_shengji_more = GetControllerAt(1);
			m_ctrl_shengji = GetControllerAt(2);
			m_ctrl_qianghua = GetControllerAt(3);
			// Child indices run from 0 to 16. Each GGroup takes a slot in this sequence like any
			// other child.
			m_n3 = (GImage)GetChildAt(0);
			m_icon = (UI_Label_Yongbing)GetChildAt(1);
			m_title = (GTextField)GetChildAt(2);
			m_n5 = (GImage)GetChildAt(3);
			m_text_fight = (GTextField)GetChildAt(4);
			m_bar_star = (UI_Bar_Star)GetChildAt(5);
			// This child and the effect root at index 9 are cast to plain GComponent, so any
			// component type at these positions passes the cast.
			m_shengji_fly_root = (GComponent)GetChildAt(6);
			m_btn_shengji = (UI_Btn_YongbingShengji)GetChildAt(7);
			m_btn_shengji_more = (UI_Btn_YongbingShengji_More)GetChildAt(8);
			m_effect_root = (GComponent)GetChildAt(9);
			// Groups sit at indices 10, 12, 13 and 16 among the buttons. Adding or removing a
			// group in the layout shifts every later button's index.
			m_group_shengji_shengji = (GGroup)GetChildAt(10);
			m_btn_juexing = (UI_Btn_YongbingJuexing)GetChildAt(11);
			m_group_shengji_juexing = (GGroup)GetChildAt(12);
			m_group_shengji = (GGroup)GetChildAt(13);
			m_btn_qianghua = (UI_Btn_YongbingQianghua)GetChildAt(14);
			m_btn_tupo = (UI_Btn_YongbingTupo)GetChildAt(15);
			m_group_qianghua = (GGroup)GetChildAt(16);
			// Transitions have their own index sequence, so transition 0 is read separately from
			// child 0 and controller 0.
			m_anim_shengji = GetTransitionAt(0);
		}
	}
}
