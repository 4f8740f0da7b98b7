/*
 * First popup message label that caches an icon, a title text, a group and its first transition
 * for playback by callers.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_Label_PopupMessage_1 : GLabel
	{
		public const string URL = "ui://dnre49m6rd9eq";

		public GImage m_icon;
		public GTextField m_title;
		public GGroup m_n2;
		public Transition m_anim;

		public static UI_Label_PopupMessage_1 CreateInstance()
		{
			return (UI_Label_PopupMessage_1)UIPackage.CreateObject("Common", "Label_PopupMessage_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_icon = (GImage)GetChildAt(0);
			m_title = (GTextField)GetChildAt(1);
			m_n2 = (GGroup)GetChildAt(2);
			// Transitions have their own index sequence, so this is the first transition,
			// independent of the three children above.
			m_anim = GetTransitionAt(0);
		}
	}
}
