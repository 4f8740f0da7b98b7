/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	/// <summary>
	/// Binds the seven children of the YongbingXuanze component, from indices 0 to 6, to typed
	/// fields. No controllers are read.
	/// </summary>
	public class UI_YongbingXuanze : GComponent
	{
		public const string URL = "ui://d5tdyxmsj84x7d";

		public UI_Panel_1 m_frame;
		public UI_Label_Hero_Jineng m_label_jineng;
		public GImage m_n51;
		public GList m_list;
		public UI_Btn_Ok m_btn_ok;
		public UI_Btn_Home_Tab_Transparent m_btn_yongbing;
		public GGraph m_popupArea;

		public static UI_YongbingXuanze CreateInstance()
		{
			// Creates the Home package's YongbingXuanze component. The cast throws unless the
			// created object is a UI_YongbingXuanze.
			return (UI_YongbingXuanze)UIPackage.CreateObject("Home","YongbingXuanze");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Fields are filled by position. A child of a different type at an expected index
			// makes its cast throw.
			m_frame = (UI_Panel_1)GetChildAt(0);
			m_label_jineng = (UI_Label_Hero_Jineng)GetChildAt(1);
			m_n51 = (GImage)GetChildAt(2);
			m_list = (GList)GetChildAt(3);
			m_btn_ok = (UI_Btn_Ok)GetChildAt(4);
			m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(5);
			m_popupArea = (GGraph)GetChildAt(6);
		}
	}
}
