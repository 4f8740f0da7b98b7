/*
 * Progress bar subclass for the Common package's Bar_Progress item; it exposes its three children
 * as typed fields once the base has built them.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_Bar_Progress : GProgressBar
	{
		public const string URL = "ui://dnre49m6il0n17";

		public GImage m_n1;
		public GImage m_bar;
		public GTextField m_title;

		public static UI_Bar_Progress CreateInstance()
		{
			return (UI_Bar_Progress)UIPackage.CreateObject("Common", "Bar_Progress");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children are fetched by position, so reordering or retyping them in the package
			// makes these lookups or casts throw.
			m_n1 = (GImage)GetChildAt(0);
			m_bar = (GImage)GetChildAt(1);
			m_title = (GTextField)GetChildAt(2);
		}
	}
}
