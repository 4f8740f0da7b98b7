/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	/// <summary>
	/// Binds one controller and twenty children of the YongbingJuexing component to typed fields.
	/// It has three GGraph fields (role, effect and popup area) that differ only by position.
	/// </summary>
	public class UI_YongbingJuexing : GComponent
	{
		public const string URL = "ui://d5tdyxmsnauf4n";

		public Controller m_ctrl_condition;
		public UI_Panel_2 m_frame;
		public GGraph m_role_root;
		public GGraph m_effect_root;
		public GImage m_n14;
		public UI_Label_Yongbing m_icon;
		public UI_Bar_Star m_bar_star;
		public GTextField m_text_name;
		public GImage m_n22;
		public GTextField m_n1;
		public GImage m_n47;
		public UI_Label_Shengji_Tisheng m_label_fight;
		public UI_Label_Shengji_Tisheng m_label_life;
		public UI_Label_Shengji_Tisheng m_label_attack;
		public GImage m_n56;
		public GTextField m_n2;
		public GList m_propList;
		public UI_Btn_Green_Icon m_btn_juexing;
		public UI_Anim_Process_Juexing m_anim_process;
		public UI_Btn_Home_Tab_Transparent m_btn_yongbing;
		public GGraph m_popupArea;

		public static UI_YongbingJuexing CreateInstance()
		{
			// Creates the Home package's YongbingJuexing component. The cast throws if the object
			// built for that name is not this class.
			return (UI_YongbingJuexing)UIPackage.CreateObject("Home","YongbingJuexing");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Runs first so that the child list and controller list exist before the indexed
			// lookups below.
			base.ConstructFromXML(xml);

			// Controllers are indexed separately from children, so controller 0 and child 0 are
			// different objects.
			m_ctrl_condition = GetControllerAt(0);
			// Children are read by index from 0 to 19. Inserting or removing a child in the layout
			// shifts every later index.
			m_frame = (UI_Panel_2)GetChildAt(0);
			m_role_root = (GGraph)GetChildAt(1);
			m_effect_root = (GGraph)GetChildAt(2);
			m_n14 = (GImage)GetChildAt(3);
			m_icon = (UI_Label_Yongbing)GetChildAt(4);
			m_bar_star = (UI_Bar_Star)GetChildAt(5);
			m_text_name = (GTextField)GetChildAt(6);
			m_n22 = (GImage)GetChildAt(7);
			m_n1 = (GTextField)GetChildAt(8);
			m_n47 = (GImage)GetChildAt(9);
			// Three UI_Label_Shengji_Tisheng children sit at indices 10 to 12. Because they share
			// a type, swapping them in the layout throws no error but silently binds the wrong
			// label to each field.
			m_label_fight = (UI_Label_Shengji_Tisheng)GetChildAt(10);
			m_label_life = (UI_Label_Shengji_Tisheng)GetChildAt(11);
			m_label_attack = (UI_Label_Shengji_Tisheng)GetChildAt(12);
			m_n56 = (GImage)GetChildAt(13);
			m_n2 = (GTextField)GetChildAt(14);
			m_propList = (GList)GetChildAt(15);
			m_btn_juexing = (UI_Btn_Green_Icon)GetChildAt(16);
			m_anim_process = (UI_Anim_Process_Juexing)GetChildAt(17);
			m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(18);
			// The last child, index 19. The component must have at least twenty children, or
			// GetChildAt fails here.
			m_popupArea = (GGraph)GetChildAt(19);
		}
	}
}
