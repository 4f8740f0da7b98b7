/*
 * Wraps the TranslucentMask item and caches the graph that forms its only child.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_TranslucentMask : GComponent
	{
		public const string URL = "ui://dnre49m6nnsmr";

		public GGraph m_n1;

		public static UI_TranslucentMask CreateInstance()
		{
			return (UI_TranslucentMask)UIPackage.CreateObject("Common", "TranslucentMask");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// If the package puts anything other than a graph first, this cast throws.
			m_n1 = (GGraph)GetChildAt(0);
		}
	}
}
