/*
 * Binds a Home-package button that wraps one UI_ZhenrongItem child and two transitions.
 * ConstructFromXML picks them by index after the base call, and CreateInstance triggers that call.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_ZhenrongItem : GButton
    {
        public const string URL = "ui://d5tdyxmsroon1bt";

        public UI_ZhenrongItem m_item;
        public Transition m_anim_shake_reset;
        public Transition m_anim_shake;

        public static UI_Btn_ZhenrongItem CreateInstance()
        {
            return (UI_Btn_ZhenrongItem)UIPackage.CreateObject("Home", "Btn_ZhenrongItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_item = (UI_ZhenrongItem)GetChildAt(0);
            // Transitions have their own index list, so transition 0 is unrelated to child 0.
            m_anim_shake_reset = GetTransitionAt(0);
            m_anim_shake = GetTransitionAt(1);
        }
    }
}
