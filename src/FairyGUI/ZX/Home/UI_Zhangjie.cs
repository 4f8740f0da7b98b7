/*
 * Component from the Home package with four children bound by display index: a UI_Panel_1 frame at
 * 0, an image at 1, the list m_list at 2 and the button m_btn_zhucheng at 3.
 */
namespace Home
{
	public class UI_Zhangjie : FairyGUI.GComponent
	{
		public const string URL = "ui://d5tdyxmsi6hi2x";

		public UI_Panel_1 m_frame;
		public FairyGUI.GImage m_n5;
		public FairyGUI.GList m_list;
		public UI_Btn_Home_Tab_Transparent m_btn_zhucheng;

		public static UI_Zhangjie CreateInstance()
		{
			return (UI_Zhangjie)FairyGUI.UIPackage.CreateObject("Home","Zhangjie");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_frame = (UI_Panel_1)GetChildAt(0);
			m_n5 = (FairyGUI.GImage)GetChildAt(1);
			m_list = (FairyGUI.GList)GetChildAt(2);
			m_btn_zhucheng = (UI_Btn_Home_Tab_Transparent)GetChildAt(3);
		}
	}
}
