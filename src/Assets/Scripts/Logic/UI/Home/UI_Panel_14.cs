/*
 * Binds the Home package's Panel_14 label: a graph, an image and a title text field, with no close
 * button, read by child index after the base setup.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Panel_14 : GLabel
    {
        public GGraph m_n14;
        public GImage m_n0;
        public GTextField m_title;
        public const string URL = "ui://d5tdyxms9xdmi6";

	public static UI_Panel_14 CreateInstance()
		{
			return (UI_Panel_14)UIPackage.CreateObject("Home", "Panel_14");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n14 = (GGraph)GetChildAt(0);
			m_n0 = (GImage)GetChildAt(1);
			m_title = (GTextField)GetChildAt(2);
		}
	}
}
