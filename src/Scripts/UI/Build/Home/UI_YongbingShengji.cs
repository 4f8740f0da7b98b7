/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	/// <summary>
	/// Binds one controller and nine children of the YongbingShengji component. Two UI_Btn_Tab
	/// buttons, a list, a UI_YongbingShengji_Fly child and two GGraph roots are among them.
	/// </summary>
	public class UI_YongbingShengji : GComponent
	{
		public const string URL = "ui://d5tdyxmsnauf3o";

		public Controller m_ctrl_state;
		public UI_Panel_1 m_frame;
		public UI_Btn_Tab m_btn_shengji;
		public UI_Btn_Tab m_btn_qianghua;
		public GImage m_n9;
		public GList m_list;
		public UI_YongbingShengji_Fly m_shengji_fly;
		public UI_Btn_Home_Tab_Transparent m_btn_yongbing;
		public GGraph m_effect_root;
		public GGraph m_popupArea;

		public static UI_YongbingShengji CreateInstance()
		{
			// Creates the Home package's YongbingShengji component. A type mismatch makes the cast
			// throw.
			return (UI_YongbingShengji)UIPackage.CreateObject("Home","YongbingShengji");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller index 0 is looked up apart from the child indices 0 to 8 below.
			m_ctrl_state = GetControllerAt(0);
			m_frame = (UI_Panel_1)GetChildAt(0);
			// The two tab buttons share a type at indices 1 and 2, so their roles depend only on
			// layout order.
			m_btn_shengji = (UI_Btn_Tab)GetChildAt(1);
			m_btn_qianghua = (UI_Btn_Tab)GetChildAt(2);
			m_n9 = (GImage)GetChildAt(3);
			m_list = (GList)GetChildAt(4);
			// This child is cast to UI_YongbingShengji_Fly, so it must be an instance of that
			// generated class.
			m_shengji_fly = (UI_YongbingShengji_Fly)GetChildAt(5);
			m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(6);
			m_effect_root = (GGraph)GetChildAt(7);
			m_popupArea = (GGraph)GetChildAt(8);
		}
	}
}
