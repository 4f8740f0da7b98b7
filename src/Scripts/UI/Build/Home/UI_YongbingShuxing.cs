/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	/// <summary>
	/// Binds one controller and seven children of the YongbingShuxing component. The last child,
	/// index 6, is a GGroup.
	/// </summary>
	public class UI_YongbingShuxing : GComponent
	{
		public const string URL = "ui://d5tdyxmsruc57k";

		public Controller m_ctrl_fight;
		public UI_Panel_4 m_frame;
		public GImage m_n9;
		public GList m_list;
		public UI_Btn_Home_Tab_Transparent m_btn_yongbing;
		public UI_Btn_Zhandoushuoming m_btn_zhandoushuoming;
		public GTextField m_n11;
		public GGroup m_zhandoushuomingGroup;

		public static UI_YongbingShuxing CreateInstance()
		{
			// Creates the Home package's YongbingShuxing component and casts it. The cast throws
			// if the type does not match.
			return (UI_YongbingShuxing)UIPackage.CreateObject("Home","YongbingShuxing");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The single controller, at controller index 0, is read separately from the children.
			m_ctrl_fight = GetControllerAt(0);
			// Children are bound from index 0 to 6 in layout order. Each cast checks the type at
			// its position.
			m_frame = (UI_Panel_4)GetChildAt(0);
			m_n9 = (GImage)GetChildAt(1);
			m_list = (GList)GetChildAt(2);
			m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(3);
			m_btn_zhandoushuoming = (UI_Btn_Zhandoushuoming)GetChildAt(4);
			m_n11 = (GTextField)GetChildAt(5);
			// A GGroup counts as a child here, so its position has to stay at 6 for this cast to
			// succeed.
			m_zhandoushuomingGroup = (GGroup)GetChildAt(6);
		}
	}
}
