/*
 * Wraps the Home package's Panel_2 label, creating it by name and caching its four children by
 * position once the layout is built.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_Panel_2 : GLabel
	{
		public const string URL = "ui://d5tdyxmsnauf4u";

		public GGraph m_n12;
		public GImage m_n11;
		public UI_Btn_Close m_closeButton;
		public GTextField m_title;

		public static UI_Panel_2 CreateInstance()
		{
			return (UI_Panel_2)UIPackage.CreateObject("Home","Panel_2");
		}

		/// <summary>
		/// Children are fetched by index after the base build, so reordering them in the layout
		/// breaks these casts.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n12 = (GGraph)GetChildAt(0);
			m_n11 = (GImage)GetChildAt(1);
			m_closeButton = (UI_Btn_Close)GetChildAt(2);
			m_title = (GTextField)GetChildAt(3);
		}
	}
}
