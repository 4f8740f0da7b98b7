/*
 * Binds Home's RankingItem label, caching its single controller and eleven children by position,
 * from the rank text and icon button to the name and count fields.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_RankingItem : GLabel
	{
		public const string URL = "ui://d5tdyxmshc3bgv";

		public Controller m_ctrl_ranking;
		public GImage m_n4;
		public GTextField m_text_ranking;
		public UI_Btn_Yongbing m_btn_icon;
		public GTextField m_text_name;
		public GImage m_n9;
		public GTextField m_text_fight;
		public GTextField m_t1;
		public GImage m_n14;
		public GTextField m_text_xunzhangCount;
		public GImage m_n16;
		public GTextField m_text_zuanshiCount;

		public static UI_RankingItem CreateInstance()
		{
			return (UI_RankingItem)UIPackage.CreateObject("Home","RankingItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers have their own index list, so controller 0 and child 0 are unrelated.
			m_ctrl_ranking = GetControllerAt(0);
			m_n4 = (GImage)GetChildAt(0);
			m_text_ranking = (GTextField)GetChildAt(1);
			m_btn_icon = (UI_Btn_Yongbing)GetChildAt(2);
			m_text_name = (GTextField)GetChildAt(3);
			m_n9 = (GImage)GetChildAt(4);
			m_text_fight = (GTextField)GetChildAt(5);
			m_t1 = (GTextField)GetChildAt(6);
			m_n14 = (GImage)GetChildAt(7);
			m_text_xunzhangCount = (GTextField)GetChildAt(8);
			m_n16 = (GImage)GetChildAt(9);
			// Child 10 is the last one bound, so the layout needs at least eleven children for
			// construction to succeed.
			m_text_zuanshiCount = (GTextField)GetChildAt(10);
		}
	}
}
