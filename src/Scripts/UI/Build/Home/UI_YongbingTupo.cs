/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	/// <summary>
	/// Binds one controller and eighteen children of the YongbingTupo component. Two separate GList
	/// children are told apart only by their positions, 11 and 13.
	/// </summary>
	public class UI_YongbingTupo : GComponent
	{
		public const string URL = "ui://d5tdyxmsr9tr6e";

		public Controller m_ctrl_condition;
		public UI_Panel_2 m_frame;
		public GImage m_n14;
		public UI_Label_Yongbing m_icon;
		public GGraph m_effect_root;
		public GTextField m_text_name;
		public GImage m_n22;
		public GTextField m_n1;
		public GTextField m_n1_2;
		public GImage m_n76;
		public GTextField m_text_tupoTimes;
		public GImage m_n80;
		public GList m_tianfuList;
		public GImage m_n66;
		public GList m_propList;
		public UI_Btn_Green_D m_btn_tupo;
		public UI_Anim_Process_Tupo m_anim_process;
		public UI_Btn_Home_Tab_Transparent m_btn_yongbing;
		public GGraph m_popupArea;

		public static UI_YongbingTupo CreateInstance()
		{
			// Creates the Home package's YongbingTupo component. The cast fails if the created
			// object is of another type.
			return (UI_YongbingTupo)UIPackage.CreateObject("Home","YongbingTupo");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 comes from the controller list, which is indexed independently of the
			// children.
			m_ctrl_condition = GetControllerAt(0);
			// Children are read from index 0 to 17. Each lookup depends on the layout keeping this
			// order.
			m_frame = (UI_Panel_2)GetChildAt(0);
			m_n14 = (GImage)GetChildAt(1);
			m_icon = (UI_Label_Yongbing)GetChildAt(2);
			m_effect_root = (GGraph)GetChildAt(3);
			m_text_name = (GTextField)GetChildAt(4);
			m_n22 = (GImage)GetChildAt(5);
			// m_n1 and m_n1_2 are adjacent GTextField children at indices 6 and 7, and their order
			// alone decides which field gets which.
			m_n1 = (GTextField)GetChildAt(6);
			m_n1_2 = (GTextField)GetChildAt(7);
			m_n76 = (GImage)GetChildAt(8);
			m_text_tupoTimes = (GTextField)GetChildAt(9);
			m_n80 = (GImage)GetChildAt(10);
			// The tianfu list at 11 and the prop list at 13 are both GList, so swapping them would
			// not throw but would bind each list to the other's field.
			m_tianfuList = (GList)GetChildAt(11);
			m_n66 = (GImage)GetChildAt(12);
			m_propList = (GList)GetChildAt(13);
			m_btn_tupo = (UI_Btn_Green_D)GetChildAt(14);
			m_anim_process = (UI_Anim_Process_Tupo)GetChildAt(15);
			m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(16);
			m_popupArea = (GGraph)GetChildAt(17);
		}
	}
}
