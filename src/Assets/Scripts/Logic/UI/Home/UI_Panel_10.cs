/*
 * Binds the Home package's Panel_10 label: a graph, an image and a back button, with no title
 * field, read by child index after the base setup.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Panel_10 : GLabel
    {
        public GGraph m_n11;
        public GImage m_n0;
        public UI_Btn_Back m_closeButton;
        public const string URL = "ui://d5tdyxmshc3bgm";

	public static UI_Panel_10 CreateInstance()
		{
			return (UI_Panel_10)UIPackage.CreateObject("Home", "Panel_10");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n11 = (GGraph)GetChildAt(0);
			m_n0 = (GImage)GetChildAt(1);
			m_closeButton = (UI_Btn_Back)GetChildAt(2);
		}
	}
}
