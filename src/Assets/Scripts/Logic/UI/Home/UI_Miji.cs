/*
 * Binds the Home package's Miji component: a panel frame as child 0 and a list as child 1, set
 * once the base constructor has built them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Miji : GComponent
    {
        public UI_Panel_13 m_frame;
        public GList m_cheatsList;
        public const string URL = "ui://d5tdyxmskic01ct";

	public static UI_Miji CreateInstance()
		{
			return (UI_Miji)UIPackage.CreateObject("Home", "Miji");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_frame = (UI_Panel_13)GetChildAt(0);
			m_cheatsList = (GList)GetChildAt(1);
		}
	}
}
