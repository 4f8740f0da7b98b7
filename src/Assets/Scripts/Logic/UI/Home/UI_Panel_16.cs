/*
 * Binds the Home package's Panel_16 label to four fields: a graph, an image, a close button and a
 * title text field, taken by position once the base label has built its children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Panel_16 : GLabel
    {
        public GGraph m_n11;
        public GImage m_n0;
        public UI_Btn_Close m_closeButton;
        public GTextField m_title;
        public const string URL = "ui://d5tdyxms5snniq";

	public static UI_Panel_16 CreateInstance()
		{
			return (UI_Panel_16)UIPackage.CreateObject("Home", "Panel_16");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n11 = (GGraph)GetChildAt(0);
			m_n0 = (GImage)GetChildAt(1);
			m_closeButton = (UI_Btn_Close)GetChildAt(2);
			m_title = (GTextField)GetChildAt(3);
		}
	}
}
