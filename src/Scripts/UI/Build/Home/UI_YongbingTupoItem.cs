/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	/// <summary>
	/// Binds one controller and four children of the YongbingTupoItem component.
	/// </summary>
	public class UI_YongbingTupoItem : GComponent
	{
		public const string URL = "ui://d5tdyxmsr9tr6f";

		public Controller m_ctrl_condition;
		public GImage m_n68;
		public GTextField m_text_id;
		public GTextField m_text_name;
		public GTextField m_text_descr;

		public static UI_YongbingTupoItem CreateInstance()
		{
			return (UI_YongbingTupoItem)UIPackage.CreateObject("Home","YongbingTupoItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 and child 0 come from separate lists.
			m_ctrl_condition = GetControllerAt(0);
			m_n68 = (GImage)GetChildAt(0);
			// Three GTextField children at indices 1 to 3 are told apart only by position, so a
			// swap in the layout goes undetected.
			m_text_id = (GTextField)GetChildAt(1);
			m_text_name = (GTextField)GetChildAt(2);
			m_text_descr = (GTextField)GetChildAt(3);
		}
	}
}
