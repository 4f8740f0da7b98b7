/*
 * Panel_61 label subclass that caches a background image and a title text, with no close button,
 * unlike Panel_6.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_Panel_61 : GLabel
	{
		public const string URL = "ui://dnre49m6jpk31i";

		public GImage m_n0;
		public GTextField m_title;

		public static UI_Panel_61 CreateInstance()
		{
			return (UI_Panel_61)UIPackage.CreateObject("Common", "Panel_61");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChildAt(0);
			// Child 1 must be a text field here, or the cast throws.
			m_title = (GTextField)GetChildAt(1);
		}
	}
}
