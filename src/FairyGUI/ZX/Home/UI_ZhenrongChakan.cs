/*
 * Component from the Home package with five children bound by display index: a UI_Panel_11 frame,
 * an image, the list m_list, the button m_btn_jingji and the m_popupArea graph at index 4.
 */
namespace Home
{
	public class UI_ZhenrongChakan : FairyGUI.GComponent
	{
		public const string URL = "ui://d5tdyxmshc3bgs";

		public UI_Panel_11 m_frame;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GList m_list;
		public UI_Btn_Home_Tab_Transparent m_btn_jingji;
		public FairyGUI.GGraph m_popupArea;

		public static UI_ZhenrongChakan CreateInstance()
		{
			return (UI_ZhenrongChakan)FairyGUI.UIPackage.CreateObject("Home","ZhenrongChakan");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_frame = (UI_Panel_11)GetChildAt(0);
			m_n1 = (FairyGUI.GImage)GetChildAt(1);
			m_list = (FairyGUI.GList)GetChildAt(2);
			m_btn_jingji = (UI_Btn_Home_Tab_Transparent)GetChildAt(3);
			m_popupArea = (FairyGUI.GGraph)GetChildAt(4);
		}
	}
}
