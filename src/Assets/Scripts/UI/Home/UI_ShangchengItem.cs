/*
 * Binds Home's ShangchengItem label: a firstBuy controller and eight children, among them a prop
 * label, name and description texts, a buy button and a trailing group.
 */
using UnityEngine;
using FairyGUI;

namespace Home
{
	public class UI_ShangchengItem : GLabel
	{
		public const string URL = "ui://d5tdyxmsrq12ic";

		public Controller m_ctrl_firstBuy;
		public GImage m_n3;
		public UI_Label_Prop m_icon_prop;
		public GTextField m_text_name;
		public GTextField m_text_desc;
		public UI_Btn_Shangcheng_Buy m_btn_buy;
		public GImage m_n8;
		public GTextField m_t1;
		public GGroup m_n10;

		public static UI_ShangchengItem CreateInstance()
		{
			return (UI_ShangchengItem)UIPackage.CreateObject("Home","ShangchengItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_firstBuy = GetControllerAt(0);
			m_n3 = (GImage)GetChildAt(0);
			m_icon_prop = (UI_Label_Prop)GetChildAt(1);
			m_text_name = (GTextField)GetChildAt(2);
			m_text_desc = (GTextField)GetChildAt(3);
			m_btn_buy = (UI_Btn_Shangcheng_Buy)GetChildAt(4);
			m_n8 = (GImage)GetChildAt(5);
			m_t1 = (GTextField)GetChildAt(6);
			// The group is the last bound child, at index 7, so the layout needs at least eight
			// children.
			m_n10 = (GGroup)GetChildAt(7);
		}
	}
}
