/*
 * Btn_V button subclass that caches its first controller and its two image children, which are
 * read by position.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_Btn_V : GButton
	{
		public const string URL = "ui://dnre49m6pjp912";

		public Controller m_button;
		public GImage m_n1;
		public GImage m_n3;

		public static UI_Btn_V CreateInstance()
		{
			return (UI_Btn_V)UIPackage.CreateObject("Common", "Btn_V");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// This lookup relies on the controller order in the package, so the first controller
			// must stay first.
			m_button = GetControllerAt(0);
			m_n1 = (GImage)GetChildAt(0);
			m_n3 = (GImage)GetChildAt(1);
		}
	}
}
