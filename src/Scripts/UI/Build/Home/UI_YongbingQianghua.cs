/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	/// <summary>
	/// Binds one controller and twenty-seven children of the YongbingQianghua component. This is
	/// the largest index-bound layout in the Home package, covering child indices 0 to 26.
	/// </summary>
	public class UI_YongbingQianghua : GComponent
	{
		public const string URL = "ui://d5tdyxmsnwfz53";

		public Controller m_ctrl_condition;
		public UI_Panel_2 m_frame;
		public GGraph m_role_root;
		public GGraph m_effect_root;
		public GImage m_n14;
		public UI_Label_Yongbing m_icon;
		public GTextField m_text_name;
		public GImage m_n22;
		public GTextField m_n1;
		public GTextField m_n2;
		public GTextField m_text_qianghuaTimes;
		public UI_Label_Shengji_Tisheng m_label_fight;
		public UI_Label_Shengji_Tisheng m_label_life;
		public UI_Label_Shengji_Tisheng m_label_attack;
		public GImage m_n70;
		public UI_Btn_Icon m_btn_rate_sub;
		public UI_Btn_Icon m_btn_rate_add;
		public UI_Btn_Icon m_btn_rate_max;
		public GImage m_n74;
		public GTextField m_text_cost_diamond;
		public GTextField m_n76;
		public GTextField m_text_rate;
		public GImage m_n56;
		public GList m_propList;
		public UI_Btn_Green_D m_btn_qianghua;
		public UI_Anim_Process_Qianghua m_anim_process;
		public UI_Btn_Home_Tab_Transparent m_btn_yongbing;
		public GGraph m_popupArea;

		public static UI_YongbingQianghua CreateInstance()
		{
			// Creates the Home package's YongbingQianghua component. The cast throws unless the
			// created object is a UI_YongbingQianghua.
			return (UI_YongbingQianghua)UIPackage.CreateObject("Home","YongbingQianghua");
		}

		public override void ConstructFromXML(XML xml)
		{
			// The base call builds the children and controllers first. Without it, every
			// GetChildAt call below would find nothing to read.
			base.ConstructFromXML(xml);

			// This is the only controller read, at controller index 0, which is numbered
			// separately from the children.
			m_ctrl_condition = GetControllerAt(0);
			// Each child is bound by its position in the layout. A reordered child of a different
			// type throws InvalidCastException on its line.
			m_frame = (UI_Panel_2)GetChildAt(0);
			m_role_root = (GGraph)GetChildAt(1);
			m_effect_root = (GGraph)GetChildAt(2);
			m_n14 = (GImage)GetChildAt(3);
			m_icon = (UI_Label_Yongbing)GetChildAt(4);
			m_text_name = (GTextField)GetChildAt(5);
			m_n22 = (GImage)GetChildAt(6);
			// m_n1, m_n2 and m_text_qianghuaTimes are three adjacent GTextField children at
			// indices 7 to 9. A swap among them goes undetected.
			m_n1 = (GTextField)GetChildAt(7);
			m_n2 = (GTextField)GetChildAt(8);
			m_text_qianghuaTimes = (GTextField)GetChildAt(9);
			// The fight, life and attack labels share one type at indices 10 to 12. Their meaning
			// rests only on this order.
			m_label_fight = (UI_Label_Shengji_Tisheng)GetChildAt(10);
			m_label_life = (UI_Label_Shengji_Tisheng)GetChildAt(11);
			m_label_attack = (UI_Label_Shengji_Tisheng)GetChildAt(12);
			m_n70 = (GImage)GetChildAt(13);
			// The sub, add and max buttons are all UI_Btn_Icon at indices 14 to 16. If they are
			// reordered in the layout, each button's field points at the wrong control without any
			// error.
			m_btn_rate_sub = (UI_Btn_Icon)GetChildAt(14);
			m_btn_rate_add = (UI_Btn_Icon)GetChildAt(15);
			m_btn_rate_max = (UI_Btn_Icon)GetChildAt(16);
			m_n74 = (GImage)GetChildAt(17);
			// Indices 18 to 20 are three GTextField children in a row. m_text_cost_diamond and
			// m_text_rate are told apart only by position.
			m_text_cost_diamond = (GTextField)GetChildAt(18);
			m_n76 = (GTextField)GetChildAt(19);
			m_text_rate = (GTextField)GetChildAt(20);
			m_n56 = (GImage)GetChildAt(21);
			m_propList = (GList)GetChildAt(22);
			m_btn_qianghua = (UI_Btn_Green_D)GetChildAt(23);
			m_anim_process = (UI_Anim_Process_Qianghua)GetChildAt(24);
			m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(25);
			// Index 26 is the final child, so the component needs at least twenty-seven children
			// for this lookup to succeed.
			m_popupArea = (GGraph)GetChildAt(26);
		}
	}
}
