/*
 * Component from the Home package that exposes five children, bound by display index 0 to 4 in
 * ConstructFromXML, including the m_frame panel and the m_btn_yongbing button.
 */
namespace Home
{
	public class UI_YuanliShuoming : FairyGUI.GComponent
	{
		public const string URL = "ui://d5tdyxmstb3w1dl";

		public FairyGUI.GImage m_n4;
		public FairyGUI.GTextField m_t1;
		public FairyGUI.GTextField m_n2;
		public UI_Panel_7 m_frame;
		public UI_Btn_Home_Tab_Transparent m_btn_yongbing;

		public static UI_YuanliShuoming CreateInstance()
		{
			return (UI_YuanliShuoming)FairyGUI.UIPackage.CreateObject("Home","YuanliShuoming");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n4 = (FairyGUI.GImage)GetChildAt(0);
			m_t1 = (FairyGUI.GTextField)GetChildAt(1);
			m_n2 = (FairyGUI.GTextField)GetChildAt(2);
			// Each cast expects the child at that index to have this type; if the layout's order
			// changes, the cast throws InvalidCastException.
			m_frame = (UI_Panel_7)GetChildAt(3);
			m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(4);
		}
	}
}
