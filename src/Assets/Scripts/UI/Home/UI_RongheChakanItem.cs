/*
 * Binds Home's RongheChakanItem label, caching its state controller and five children, three of
 * them text fields, by index.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_RongheChakanItem : GLabel
	{
		public const string URL = "ui://d5tdyxmsnnsm8n";

		public Controller m_ctrl_state;
		public GImage m_n14;
		public GImage m_n16;
		public GTextField m_title;
		public GTextField m_text_tianfu_level;
		public GTextField m_n19;

		public static UI_RongheChakanItem CreateInstance()
		{
			return (UI_RongheChakanItem)UIPackage.CreateObject("Home","RongheChakanItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_state = GetControllerAt(0);
			m_n14 = (GImage)GetChildAt(0);
			m_n16 = (GImage)GetChildAt(1);
			// The text fields sit at indices 2 to 4, so adding a child before them shifts all
			// three.
			m_title = (GTextField)GetChildAt(2);
			m_text_tianfu_level = (GTextField)GetChildAt(3);
			m_n19 = (GTextField)GetChildAt(4);
		}
	}
}
