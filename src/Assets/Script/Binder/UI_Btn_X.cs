/*
 * Btn_X button subclass that caches its first controller and two image children in the same
 * pattern as Btn_V.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_Btn_X : GButton
	{
		public const string URL = "ui://dnre49m6pjp913";

		public Controller m_button;
		public GImage m_n4;
		public GImage m_n5;

		public static UI_Btn_X CreateInstance()
		{
			return (UI_Btn_X)UIPackage.CreateObject("Common", "Btn_X");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Fields hold whatever sits at these indices, so the package's child order defines
			// which image each field holds.
			m_button = GetControllerAt(0);
			m_n4 = (GImage)GetChildAt(0);
			m_n5 = (GImage)GetChildAt(1);
		}
	}
}
