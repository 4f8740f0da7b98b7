/*
 * Component from the Home package with a frame, a list and a graph, m_effect_root, bound by
 * display index 0 to 2, plus one transition, m_anim_appear, taken from the transition list at 0.
 */
namespace Home
{
	public class UI_ZhaohuanYongbing : FairyGUI.GComponent
	{
		public const string URL = "ui://d5tdyxmso457ew";

		public UI_Panel_9 m_frame;
		public FairyGUI.GList m_list;
		public FairyGUI.GGraph m_effect_root;
		public FairyGUI.Transition m_anim_appear;

		public static UI_ZhaohuanYongbing CreateInstance()
		{
			return (UI_ZhaohuanYongbing)FairyGUI.UIPackage.CreateObject("Home","ZhaohuanYongbing");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_frame = (UI_Panel_9)GetChildAt(0);
			m_list = (FairyGUI.GList)GetChildAt(1);
			m_effect_root = (FairyGUI.GGraph)GetChildAt(2);
			m_anim_appear = GetTransitionAt(0);
		}
	}
}
