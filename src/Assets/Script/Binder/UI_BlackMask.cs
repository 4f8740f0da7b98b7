/*
 * Wraps the BlackMask item and caches its single graph child after base construction has created
 * that child.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_BlackMask : GComponent
	{
		public const string URL = "ui://dnre49m6jpk31m";

		public GGraph m_n1;

		public static UI_BlackMask CreateInstance()
		{
			return (UI_BlackMask)UIPackage.CreateObject("Common", "BlackMask");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GGraph)GetChildAt(0);
		}
	}
}
