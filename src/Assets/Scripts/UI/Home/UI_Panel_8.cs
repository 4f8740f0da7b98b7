/*
 * Wraps Home's Panel_8 label, with a graph, an image and a title bound by child position and no
 * close button.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_Panel_8 : GLabel
	{
		public const string URL = "ui://d5tdyxmsif90bi";

		public GGraph m_n12;
		public GImage m_n11;
		public GTextField m_title;

		public static UI_Panel_8 CreateInstance()
		{
			return (UI_Panel_8)UIPackage.CreateObject("Home","Panel_8");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n12 = (GGraph)GetChildAt(0);
			m_n11 = (GImage)GetChildAt(1);
			// An index past the child count fails, so the layout must keep exactly this order.
			m_title = (GTextField)GetChildAt(2);
		}
	}
}
