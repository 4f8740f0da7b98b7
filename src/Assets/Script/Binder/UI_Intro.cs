/*
 * Intro label subclass that caches a graph and two text fields by child position after base
 * construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_Intro : GLabel
	{
		public const string URL = "ui://dnre49m6sqig1o";

		public GGraph m_n4;
		public GTextField m_text_title;
		public GTextField m_text_content;

		public static UI_Intro CreateInstance()
		{
			return (UI_Intro)UIPackage.CreateObject("Common", "Intro");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Index 0 must stay a graph and 1 and 2 text fields, or the casts throw.
			m_n4 = (GGraph)GetChildAt(0);
			m_text_title = (GTextField)GetChildAt(1);
			m_text_content = (GTextField)GetChildAt(2);
		}
	}
}
