/*
 * Binds the Home package's PaihangShuomingItem component to fields by position: three text fields
 * and two images.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_PaihangShuomingItem : GComponent
    {
        public GTextField m_text_name;
        public GImage m_n11;
        public GTextField m_text_xunzhangCount;
        public GImage m_n13;
        public GTextField m_text_zuanshiCount;
        public const string URL = "ui://d5tdyxmsozvch6";

	public static UI_PaihangShuomingItem CreateInstance()
		{
			return (UI_PaihangShuomingItem)UIPackage.CreateObject("Home", "PaihangShuomingItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The text fields sit at indices 0, 2 and 4, with the images between them. Moving a
			// child in the editor breaks these casts.
			m_text_name = (GTextField)GetChildAt(0);
			m_n11 = (GImage)GetChildAt(1);
			m_text_xunzhangCount = (GTextField)GetChildAt(2);
			m_n13 = (GImage)GetChildAt(3);
			m_text_zuanshiCount = (GTextField)GetChildAt(4);
		}
	}
}
