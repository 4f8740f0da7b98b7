/*
 * Component from the Home package with three children, a loader, a UI_Label_Yongbing icon and the
 * graph m_effect_root, and three transitions, m_anim_init, m_anim_icon_appear and
 * m_anim_scroll_disappear.
 */
namespace Home
{
	public class UI_ZhaohuanYongbingItem : FairyGUI.GComponent
	{
		public const string URL = "ui://d5tdyxmso457eu";

		public FairyGUI.GLoader m_icon_scroll;
		public UI_Label_Yongbing m_icon;
		public FairyGUI.GGraph m_effect_root;
		public FairyGUI.Transition m_anim_init;
		public FairyGUI.Transition m_anim_icon_appear;
		public FairyGUI.Transition m_anim_scroll_disappear;

		public static UI_ZhaohuanYongbingItem CreateInstance()
		{
			return (UI_ZhaohuanYongbingItem)FairyGUI.UIPackage.CreateObject("Home","ZhaohuanYongbingItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_icon_scroll = (FairyGUI.GLoader)GetChildAt(0);
			m_icon = (UI_Label_Yongbing)GetChildAt(1);
			m_effect_root = (FairyGUI.GGraph)GetChildAt(2);
			// Transitions are fetched by position 0 to 2 in the transition list and are not cast,
			// so a reorder in the layout would bind the wrong animation to each field without
			// error.
			m_anim_init = GetTransitionAt(0);
			m_anim_icon_appear = GetTransitionAt(1);
			m_anim_scroll_disappear = GetTransitionAt(2);
		}
	}
}
