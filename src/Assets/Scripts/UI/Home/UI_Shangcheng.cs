/*
 * Binds Home's Shangcheng screen, caching a UI_Panel_1 frame, an image, a list and a transparent
 * tab button by child index.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_Shangcheng : GComponent
	{
		public const string URL = "ui://d5tdyxmsrq12ib";

		public UI_Panel_1 m_frame;
		public GImage m_n1;
		public GList m_list;
		public UI_Btn_Home_Tab_Transparent m_btn_shangcheng;

		public static UI_Shangcheng CreateInstance()
		{
			return (UI_Shangcheng)UIPackage.CreateObject("Home","Shangcheng");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_frame = (UI_Panel_1)GetChildAt(0);
			m_n1 = (GImage)GetChildAt(1);
			// The list is cached as a plain GList; this class sets no item renderer or item count.
			m_list = (GList)GetChildAt(2);
			m_btn_shangcheng = (UI_Btn_Home_Tab_Transparent)GetChildAt(3);
		}
	}
}
