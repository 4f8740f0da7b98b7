/*
 * Waiting indicator component that caches its first controller plus an icon image and a content
 * text field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_Waiting : GComponent
	{
		public const string URL = "ui://dnre49m6uadto";

		public Controller m_ctrl_show;
		public GImage m_icon;
		public GTextField m_text_content;

		public static UI_Waiting CreateInstance()
		{
			return (UI_Waiting)UIPackage.CreateObject("Common", "Waiting");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The show controller is the first controller, and the icon and text are children 0
			// and 1 respectively.
			m_ctrl_show = GetControllerAt(0);
			m_icon = (GImage)GetChildAt(0);
			m_text_content = (GTextField)GetChildAt(1);
		}
	}
}
