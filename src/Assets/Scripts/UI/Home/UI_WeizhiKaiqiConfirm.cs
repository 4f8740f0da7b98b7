/*
 * Binds Home's WeizhiKaiqiConfirm dialog by child index: a Panel_12 frame, images and texts, a
 * list, cancel and confirm buttons, and a trailing graph named popupArea.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_WeizhiKaiqiConfirm : GComponent
	{
		public const string URL = "ui://d5tdyxms10fge1do";

		public UI_Panel_12 m_frame;
		public GImage m_n1;
		public GTextField m_t1;
		public GImage m_n5;
		public GTextField m_n7;
		public GList m_list;
		public UI_Btn_X m_btn_canel;
		public UI_Btn_V m_btn_confirm;
		public GGraph m_popupArea;

		public static UI_WeizhiKaiqiConfirm CreateInstance()
		{
			return (UI_WeizhiKaiqiConfirm)UIPackage.CreateObject("Home","WeizhiKaiqiConfirm");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_frame = (UI_Panel_12)GetChildAt(0);
			m_n1 = (GImage)GetChildAt(1);
			m_t1 = (GTextField)GetChildAt(2);
			m_n5 = (GImage)GetChildAt(3);
			m_n7 = (GTextField)GetChildAt(4);
			m_list = (GList)GetChildAt(5);
			m_btn_canel = (UI_Btn_X)GetChildAt(6);
			m_btn_confirm = (UI_Btn_V)GetChildAt(7);
			// The graph is the last child, at index 8, so inserting any child earlier in the
			// layout moves it.
			m_popupArea = (GGraph)GetChildAt(8);
		}
	}
}
