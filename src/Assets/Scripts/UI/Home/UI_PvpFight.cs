/*
 * Binds the Home PvpFight screen: CreateInstance builds it by name, and ConstructFromXML caches
 * ten children by index, including the state labels for both sides, a root component for flying
 * icons and a skip button.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_PvpFight : GComponent
	{
		public const string URL = "ui://d5tdyxmsif9098";

		public GImage m_n36;
		public GImage m_n37;
		public GGraph m_n34;
		public GGraph m_n35;
		public GImage m_n12;
		public GImage m_n19;
		public UI_Label_Pvp_MyState m_label_my;
		public UI_Label_Pvp_EnemyState m_label_enemy;
		public GComponent m_iconFly_root;
		public UI_Btn_Yellow m_btn_skip;

		public static UI_PvpFight CreateInstance()
		{
			return (UI_PvpFight)UIPackage.CreateObject("Home","PvpFight");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n36 = (GImage)GetChildAt(0);
			m_n37 = (GImage)GetChildAt(1);
			m_n34 = (GGraph)GetChildAt(2);
			m_n35 = (GGraph)GetChildAt(3);
			m_n12 = (GImage)GetChildAt(4);
			m_n19 = (GImage)GetChildAt(5);
			m_label_my = (UI_Label_Pvp_MyState)GetChildAt(6);
			m_label_enemy = (UI_Label_Pvp_EnemyState)GetChildAt(7);
			// This child is cast only to GComponent, so any component type can sit at index 8
			// without the cast failing.
			m_iconFly_root = (GComponent)GetChildAt(8);
			m_btn_skip = (UI_Btn_Yellow)GetChildAt(9);
		}
	}
}
