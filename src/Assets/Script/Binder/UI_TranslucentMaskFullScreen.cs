/*
 * Full-screen counterpart of the translucent mask; it likewise caches its single graph child after
 * base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_TranslucentMaskFullScreen : GComponent
	{
		public const string URL = "ui://dnre49m6jpk31j";

		public GGraph m_n1;

		public static UI_TranslucentMaskFullScreen CreateInstance()
		{
			return (UI_TranslucentMaskFullScreen)UIPackage.CreateObject("Common", "TranslucentMaskFullScreen");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The child is looked up after base.ConstructFromXML because the children do not exist
			// before that call.
			m_n1 = (GGraph)GetChildAt(0);
		}
	}
}
