/*
 * Panel_6 label subclass serving as a frame; it caches a background image, a close button and a
 * title text.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_Panel_6 : GLabel
	{
		public const string URL = "ui://dnre49m6jpk31c";

		public GImage m_n0;
		public UI_Btn_Close m_closeButton;
		public GTextField m_title;

		public static UI_Panel_6 CreateInstance()
		{
			return (UI_Panel_6)UIPackage.CreateObject("Common", "Panel_6");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChildAt(0);
			// This cast depends on the Btn_Close item having been registered, since nested
			// children are created through the same factory.
			m_closeButton = (UI_Btn_Close)GetChildAt(1);
			m_title = (GTextField)GetChildAt(2);
		}
	}
}
