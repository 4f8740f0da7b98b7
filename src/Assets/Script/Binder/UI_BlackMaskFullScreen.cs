/*
 * Wraps the BlackMaskFullScreen item and caches its only child, a graph, right after the base
 * class builds the display list.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_BlackMaskFullScreen : GComponent
	{
		public const string URL = "ui://dnre49m6jpk31l";

		public GGraph m_n1;

		public static UI_BlackMaskFullScreen CreateInstance()
		{
			return (UI_BlackMaskFullScreen)UIPackage.CreateObject("Common", "BlackMaskFullScreen");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GGraph)GetChildAt(0);
		}
	}
}
