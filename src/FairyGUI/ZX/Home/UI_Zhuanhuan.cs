/*
 * Component from the Home package with one controller, m_ctrl_condition, and eight children bound
 * by display index 0 to 7. Two children of the same type, UI_ZhuanhuanItem, become m_first and
 * m_second, followed by two images and three buttons.
 */
namespace Home
{
	public class UI_Zhuanhuan : FairyGUI.GComponent
	{
		public const string URL = "ui://d5tdyxmsruc57w";

		public FairyGUI.Controller m_ctrl_condition;
		public UI_Panel_5 m_frame;
		public UI_ZhuanhuanItem m_first;
		public UI_ZhuanhuanItem m_second;
		public FairyGUI.GImage m_n57;
		public FairyGUI.GImage m_n58;
		public UI_Btn_Green_Icon m_btn_zhuanhuan;
		public UI_Btn_Home_Tab_Transparent m_btn_yongbing;
		public UI_Btn_Icon m_btn_zhuanhuanshuoming;

		public static UI_Zhuanhuan CreateInstance()
		{
			return (UI_Zhuanhuan)FairyGUI.UIPackage.CreateObject("Home","Zhuanhuan");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_condition = GetControllerAt(0);
			m_frame = (UI_Panel_5)GetChildAt(0);
			// m_first and m_second share a type and differ only by index, 1 and 2, so their order
			// in the layout decides which field gets which child.
			m_first = (UI_ZhuanhuanItem)GetChildAt(1);
			m_second = (UI_ZhuanhuanItem)GetChildAt(2);
			m_n57 = (FairyGUI.GImage)GetChildAt(3);
			m_n58 = (FairyGUI.GImage)GetChildAt(4);
			m_btn_zhuanhuan = (UI_Btn_Green_Icon)GetChildAt(5);
			m_btn_yongbing = (UI_Btn_Home_Tab_Transparent)GetChildAt(6);
			m_btn_zhuanhuanshuoming = (UI_Btn_Icon)GetChildAt(7);
		}
	}
}
