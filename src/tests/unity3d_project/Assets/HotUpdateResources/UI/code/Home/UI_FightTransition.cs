/*
 * Typed view of a Home-package component that holds a graph, a loader and an image at children 0
 * to 2. ConstructFromXML reads them by index after the base call, and CreateInstance creates the
 * component from the package.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_FightTransition : GComponent
    {
        public const string URL = "ui://d5tdyxmsif909b";

        public GGraph m_n1;
        public GLoader m_icon_hero;
        public GImage m_n2;

        public static UI_FightTransition CreateInstance()
        {
            return (UI_FightTransition)UIPackage.CreateObject("Home", "FightTransition");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_n1 = (GGraph)GetChildAt(0);
            m_icon_hero = (GLoader)GetChildAt(1);
            m_n2 = (GImage)GetChildAt(2);
        }
    }
}
