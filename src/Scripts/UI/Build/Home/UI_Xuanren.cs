/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	/// <summary>
	/// Gives typed names to the Xuanren component's ten children so that callers do not have to
	/// look them up by index.
	/// </summary>
	public class UI_Xuanren : GComponent
	{
		public const string URL = "ui://d5tdyxms9xdmi5";

		public UI_Panel_14 m_frame;
		public GImage m_n3;
		public UI_Btn_RandomName m_btn_randomName;
		public GTextInput m_text_inputName;
		public GImage m_n7;
		public UI_Btn_Xuanren_Last m_btn_last;
		public UI_Btn_Xuanren_Next m_btn_next;
		public GGraph m_role_root;
		public GTextField m_text_heroDesc;
		public UI_Btn_Yellow m_btn_start;

		public static UI_Xuanren CreateInstance()
		{
			// Creates the Home package's Xuanren component. The cast throws InvalidCastException
			// if the created object is not a UI_Xuanren.
			return (UI_Xuanren)UIPackage.CreateObject("Home","Xuanren");
		}

		public override void ConstructFromXML(XML xml)
		{
			// The base call has to run first, because it creates the children that the GetChildAt
			// calls below read.
			base.ConstructFromXML(xml);

			// Each field is bound by child position, so indices 0 to 9 must match the child order
			// in the layout. A child of another type at that position makes its cast throw.
			m_frame = (UI_Panel_14)GetChildAt(0);
			m_n3 = (GImage)GetChildAt(1);
			m_btn_randomName = (UI_Btn_RandomName)GetChildAt(2);
			m_text_inputName = (GTextInput)GetChildAt(3);
			m_n7 = (GImage)GetChildAt(4);
			m_btn_last = (UI_Btn_Xuanren_Last)GetChildAt(5);
			m_btn_next = (UI_Btn_Xuanren_Next)GetChildAt(6);
			m_role_root = (GGraph)GetChildAt(7);
			m_text_heroDesc = (GTextField)GetChildAt(8);
			m_btn_start = (UI_Btn_Yellow)GetChildAt(9);
		}
	}
}
