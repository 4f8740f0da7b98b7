/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	/// <summary>
	/// Binds the six children of the Youxiang component to typed fields. Its tab button field is
	/// named m_btn_zhucheng.
	/// </summary>
	public class UI_Youxiang : GComponent
	{
		public const string URL = "ui://d5tdyxmsrq12i9";

		public UI_Panel_4 m_frame;
		public GImage m_n9;
		public GList m_list;
		public GTextField m_n10;
		public UI_Btn_Home_Tab_Transparent m_btn_zhucheng;
		public GGraph m_popupArea;

		public static UI_Youxiang CreateInstance()
		{
			// Creates the Home package's Youxiang component. The cast throws if the created object
			// is not this class.
			return (UI_Youxiang)UIPackage.CreateObject("Home","Youxiang");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children are bound by position from 0 to 5. A reordered child of another type fails
			// its cast.
			m_frame = (UI_Panel_4)GetChildAt(0);
			m_n9 = (GImage)GetChildAt(1);
			m_list = (GList)GetChildAt(2);
			m_n10 = (GTextField)GetChildAt(3);
			m_btn_zhucheng = (UI_Btn_Home_Tab_Transparent)GetChildAt(4);
			m_popupArea = (GGraph)GetChildAt(5);
		}
	}
}
