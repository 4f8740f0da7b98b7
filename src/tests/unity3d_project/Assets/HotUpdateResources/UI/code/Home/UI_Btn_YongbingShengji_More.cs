/*
 * Wraps a FairyGUI button from the Home package in typed fields. CreateInstance builds it from the
 * loaded package, and during that build ConstructFromXML calls the base version, then reads
 * controller 0 and children 0 to 5 into the fields by position; the fields are null until then.
 */
using Fight.UI_Extention;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Home
{
    public class UI_Btn_YongbingShengji_More : GButton
    {
        public const string URL = "ui://d5tdyxmsnauf40";

        public Controller m_button;
        public GImage m_n1;
        public GLoader m_icon_shengji;
        public GImage m_n4;
        public GTextField m_text_fight;
        public GImage m_n5;
        public GTextField m_text_gold;

        public static UI_Btn_YongbingShengji_More CreateInstance()
        {
            return (UI_Btn_YongbingShengji_More)UIPackage.CreateObject("Home", "Btn_YongbingShengji_More");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_button = GetControllerAt(0);
            m_n1 = (GImage)GetChildAt(0);
            m_icon_shengji = (GLoader)GetChildAt(1);
            m_n4 = (GImage)GetChildAt(2);
            m_text_fight = (GTextField)GetChildAt(3);
            m_n5 = (GImage)GetChildAt(4);
            // Index 5 is the sixth child, so if the children are reordered in the component, this
            // cast meets a different object and fails.
            m_text_gold = (GTextField)GetChildAt(5);
        }
    }
}
