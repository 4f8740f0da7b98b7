/*
 * Binds the Home package's LevelLostShenyuan component to fields by child position: a graph, four
 * text fields and a close button, plus its first transition.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_LevelLostShenyuan : GComponent
    {
        public GGraph m_n11;
        public GTextField m_n6;
        public GTextField m_n8;
        public GTextField m_n9;
        public GTextField m_n10;
        public UI_Btn_Close_FullScreen m_btn_back;
        public Transition m_anim_show;
        public const string URL = "ui://d5tdyxmsif90bx";

	public static UI_LevelLostShenyuan CreateInstance()
		{
			return (UI_LevelLostShenyuan)UIPackage.CreateObject("Home", "LevelLostShenyuan");
		}

		public override void ConstructFromXML(XML xml)
		{
			// The base call builds the children and transitions first; reading them before it
			// would find empty lists and GetChildAt would fail.
			base.ConstructFromXML(xml);

			m_n11 = (GGraph)GetChildAt(0);
			m_n6 = (GTextField)GetChildAt(1);
			m_n8 = (GTextField)GetChildAt(2);
			m_n9 = (GTextField)GetChildAt(3);
			m_n10 = (GTextField)GetChildAt(4);
			m_btn_back = (UI_Btn_Close_FullScreen)GetChildAt(5);
			m_anim_show = GetTransitionAt(0);
		}
	}
}
