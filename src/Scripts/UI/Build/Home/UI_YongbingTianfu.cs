/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	/// <summary>
	/// Binds the ten children of the YongbingTianfu component to typed fields. The component has no
	/// controllers.
	/// </summary>
	public class UI_YongbingTianfu : GComponent
	{
		public const string URL = "ui://d5tdyxmsruc57g";

		public UI_Panel_2 m_frame;
		public GImage m_n80;
		public GImage m_n14;
		public UI_Label_Yongbing m_icon;
		public GTextField m_text_name;
		public GTextField m_n1;
		public GImage m_n76;
		public GTextField m_text_tupoTimes;
		public GList m_tianfuList;
		public UI_Btn_Home_Tab_Transparent m_btn_yongbing;

		public static UI_YongbingTianfu CreateInstance()
		{
			// Creates the Home package's YongbingTianfu component. The cast throws if the result
			// is not this class.
			return (UI_YongbingTianfu)UIPackage.CreateObject("Home","YongbingTianfu");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children are bound by position from 0 to 9.
			m_frame = (UI_Panel_2)GetChildAt(0);
			m_n80 = (GImage)GetChildAt(1);
			m_n14 = (GImage)GetChildAt(2);
			m_icon = (UI_Label_Yongbing)GetChildAt(3);
			// Three GTextField children sit at indices 4, 5 and 7. Swapping them in the layout
			// would bind the wrong text without an error.
			m_text_name = (GTextField)GetChildAt(4);
			m_n1 = (GTextField)GetChildAt(5);
			m_n76 = (GImage)GetChildAt(6);
			m_text_tupoTimes = (GTextField)GetChildAt(7);
			// m_tianfuList is the only GList in the component, at child index 8.
			m_tianfuList = (GList)GetChildAt(8);
			m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(9);
		}
	}
}
