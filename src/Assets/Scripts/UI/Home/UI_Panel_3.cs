/*
 * Wraps Home's Panel_3 label and caches its background graph and back button by child index after
 * construction.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_Panel_3 : GLabel
	{
		public const string URL = "ui://d5tdyxmsj84x72";

		public GGraph m_n3;
		public UI_Btn_Back m_closeButton;

		public static UI_Panel_3 CreateInstance()
		{
			return (UI_Panel_3)UIPackage.CreateObject("Home","Panel_3");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n3 = (GGraph)GetChildAt(0);
			// Index 1 must hold a UI_Btn_Back here, where sibling panels have a close button.
			m_closeButton = (UI_Btn_Back)GetChildAt(1);
		}
	}
}
