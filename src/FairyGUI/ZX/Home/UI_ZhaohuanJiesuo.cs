/*
 * Component from the Home package whose four children are bound by display index; here the list
 * m_list comes first at 0, ahead of the UI_Panel_3 frame at 1, followed by a button and the
 * m_popupArea graph at 3.
 */
namespace Home
{
	public class UI_ZhaohuanJiesuo : FairyGUI.GComponent
	{
		public const string URL = "ui://d5tdyxmso457ey";

		public FairyGUI.GList m_list;
		public UI_Panel_3 m_frame;
		public UI_Btn_Home_Tab_Transparent m_btn_zhaohuan;
		public FairyGUI.GGraph m_popupArea;

		public static UI_ZhaohuanJiesuo CreateInstance()
		{
			return (UI_ZhaohuanJiesuo)FairyGUI.UIPackage.CreateObject("Home","ZhaohuanJiesuo");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_list = (FairyGUI.GList)GetChildAt(0);
			m_frame = (UI_Panel_3)GetChildAt(1);
			m_btn_zhaohuan = (UI_Btn_Home_Tab_Transparent)GetChildAt(2);
			m_popupArea = (FairyGUI.GGraph)GetChildAt(3);
		}
	}
}
