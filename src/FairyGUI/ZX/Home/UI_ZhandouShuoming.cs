/*
 * Component from the Home package whose ConstructFromXML binds three children by display index:
 * the UI_Panel_4 frame at 0, an image at 1 and the list m_list at 2.
 */
namespace Home
{
	public class UI_ZhandouShuoming : FairyGUI.GComponent
	{
		public const string URL = "ui://d5tdyxmsitt61dh";

		public UI_Panel_4 m_frame;
		public FairyGUI.GImage m_n9;
		public FairyGUI.GList m_list;

		public static UI_ZhandouShuoming CreateInstance()
		{
			return (UI_ZhandouShuoming)FairyGUI.UIPackage.CreateObject("Home","ZhandouShuoming");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_frame = (UI_Panel_4)GetChildAt(0);
			m_n9 = (FairyGUI.GImage)GetChildAt(1);
			m_list = (FairyGUI.GList)GetChildAt(2);
		}
	}
}
