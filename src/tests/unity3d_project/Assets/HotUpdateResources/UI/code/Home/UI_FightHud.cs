/*
 * Exposes the first three children of a Home-package component as plain GComponent containers.
 * ConstructFromXML reads them by index after the base call, and CreateInstance creates the
 * component.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_FightHud : GComponent
    {
        public const string URL = "ui://d5tdyxmsif908s";

        public GComponent m_numberRoot;
        public GComponent m_lifeBarRoot;
        public GComponent m_followRoot;

        public static UI_FightHud CreateInstance()
        {
            return (UI_FightHud)UIPackage.CreateObject("Home", "FightHud");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // These casts are only to GComponent, so any component type at these positions passes.
            m_numberRoot = (GComponent)GetChildAt(0);
            m_lifeBarRoot = (GComponent)GetChildAt(1);
            m_followRoot = (GComponent)GetChildAt(2);
        }
    }
}
