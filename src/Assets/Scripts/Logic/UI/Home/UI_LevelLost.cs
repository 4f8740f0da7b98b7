/*
 * Binds the Home package's LevelLost component: one graph, two text fields and a close button,
 * read by position after the base constructor has built them, plus its first transition.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_LevelLost : GComponent
    {
        public GGraph m_n11;
        public GTextField m_n6;
        public GTextField m_n9;
        public UI_Btn_Close_FullScreen m_btn_back;
        public Transition m_anim_auto;
        public const string URL = "ui://d5tdyxmsif9092";

	public static UI_LevelLost CreateInstance()
		{
			return (UI_LevelLost)UIPackage.CreateObject("Home", "LevelLost");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n11 = (GGraph)GetChildAt(0);
			m_n6 = (GTextField)GetChildAt(1);
			m_n9 = (GTextField)GetChildAt(2);
			m_btn_back = (UI_Btn_Close_FullScreen)GetChildAt(3);
			// Transitions have their own index list, so this zero is unrelated to child zero.
			m_anim_auto = GetTransitionAt(0);
		}
	}
}
