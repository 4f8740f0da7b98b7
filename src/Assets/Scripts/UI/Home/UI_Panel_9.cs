/*
 * Wraps Home's Panel_9 label, whose only bound child is a full-screen close button at index 0.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_Panel_9 : GLabel
	{
		public const string URL = "ui://d5tdyxmso457f7";

		public UI_Btn_Close_FullScreen m_closeButton;

		public static UI_Panel_9 CreateInstance()
		{
			return (UI_Panel_9)UIPackage.CreateObject("Home","Panel_9");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// If the layout gains a child before this one, this index must shift.
			m_closeButton = (UI_Btn_Close_FullScreen)GetChildAt(0);
		}
	}
}
