/*
 * Same shape as Panel_4 but bound to Panel_5: a graph, an image, a close button and a title,
 * cached by child index.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_Panel_5 : GLabel
	{
		public const string URL = "ui://d5tdyxmsruc57v";

		public GGraph m_n14;
		public GImage m_n0;
		public UI_Btn_Close m_closeButton;
		public GTextField m_title;

		public static UI_Panel_5 CreateInstance()
		{
			return (UI_Panel_5)UIPackage.CreateObject("Home","Panel_5");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// The base call must run first, because the children looked up below exist only after
			// it builds them.
			base.ConstructFromXML(xml);

			m_n14 = (GGraph)GetChildAt(0);
			m_n0 = (GImage)GetChildAt(1);
			m_closeButton = (UI_Btn_Close)GetChildAt(2);
			m_title = (GTextField)GetChildAt(3);
		}
	}
}
