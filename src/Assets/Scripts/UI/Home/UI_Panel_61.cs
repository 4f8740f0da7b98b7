/*
 * Wraps Home's Panel_61 label, which has no close button: only a graph, an image and a title,
 * cached by index.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_Panel_61 : GLabel
	{
		public const string URL = "ui://d5tdyxmsjpk311g";

		public GGraph m_n14;
		public GImage m_n0;
		public GTextField m_title;

		public static UI_Panel_61 CreateInstance()
		{
			return (UI_Panel_61)UIPackage.CreateObject("Home","Panel_61");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n14 = (GGraph)GetChildAt(0);
			m_n0 = (GImage)GetChildAt(1);
			// The title sits at index 2 here, not 3, because no button comes before it.
			m_title = (GTextField)GetChildAt(2);
		}
	}
}
