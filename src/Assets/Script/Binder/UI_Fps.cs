/*
 * Fps component that caches two controllers and the text field in its first child slot.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_Fps : GComponent
	{
		public const string URL = "ui://dnre49m6pf3ls";

		public Controller m_ctrl_state;
		public Controller m_ctrl_visable;
		public GTextField m_text_fps;

		public static UI_Fps CreateInstance()
		{
			return (UI_Fps)UIPackage.CreateObject("Common", "Fps");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers are taken in package order, so index 0 must remain the state controller
			// and index 1 the visibility one.
			m_ctrl_state = GetControllerAt(0);
			m_ctrl_visable = GetControllerAt(1);
			m_text_fps = (GTextField)GetChildAt(0);
		}
	}
}
