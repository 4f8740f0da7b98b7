/*
 * Message box with a Panel_61 frame, an image, a description text and a single confirm button.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_MessageBox : GComponent
	{
		public const string URL = "ui://dnre49m6uadtf";

		public UI_Panel_61 m_frame;
		public GImage m_n7;
		public GTextField m_text_desc;
		public UI_Btn_V m_btn_confirm;

		public static UI_MessageBox CreateInstance()
		{
			return (UI_MessageBox)UIPackage.CreateObject("Common", "MessageBox");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Casting child 0 to UI_Panel_61 and child 3 to UI_Btn_V requires both items to be
			// registered through BindAll beforehand.
			m_frame = (UI_Panel_61)GetChildAt(0);
			m_n7 = (GImage)GetChildAt(1);
			m_text_desc = (GTextField)GetChildAt(2);
			m_btn_confirm = (UI_Btn_V)GetChildAt(3);
		}
	}
}
