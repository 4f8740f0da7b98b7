/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	/// <summary>
	/// Binds the nine children of the YongbingLiebiao component to typed fields. This component has
	/// no controllers, so only GetChildAt is used.
	/// </summary>
	public class UI_YongbingLiebiao : GComponent
	{
		public const string URL = "ui://d5tdyxmsruc57p";

		public UI_Panel_1 m_frame;
		public UI_Label_Hero_Jineng m_label_jineng;
		public GImage m_n51;
		public GList m_list;
		public UI_Btn_Yellow m_btn_qianghua;
		public UI_Btn_Yellow m_btn_shengji;
		public UI_Label_Data_State_2 m_label_heroCount;
		public UI_Btn_Home_Tab_Transparent m_btn_yongbing;
		public GGraph m_popupArea;

		public static UI_YongbingLiebiao CreateInstance()
		{
			// Creates the Home package's YongbingLiebiao component and casts it to this class. The
			// cast throws on a type mismatch.
			return (UI_YongbingLiebiao)UIPackage.CreateObject("Home","YongbingLiebiao");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Fields are filled by child position, from 0 to 8.
			m_frame = (UI_Panel_1)GetChildAt(0);
			m_label_jineng = (UI_Label_Hero_Jineng)GetChildAt(1);
			m_n51 = (GImage)GetChildAt(2);
			m_list = (GList)GetChildAt(3);
			// The two UI_Btn_Yellow buttons at indices 4 and 5 have the same type, so only their
			// position tells them apart. If the layout swaps them, m_btn_qianghua and
			// m_btn_shengji silently trade targets.
			m_btn_qianghua = (UI_Btn_Yellow)GetChildAt(4);
			m_btn_shengji = (UI_Btn_Yellow)GetChildAt(5);
			m_label_heroCount = (UI_Label_Data_State_2)GetChildAt(6);
			m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(7);
			m_popupArea = (GGraph)GetChildAt(8);
		}
	}
}
