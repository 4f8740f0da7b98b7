/*
 * Second popup message label; it matches the first label's layout except that child 0 is a graph
 * rather than an image.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_Label_PopupMessage_2 : GLabel
	{
		public const string URL = "ui://dnre49m6jwga1n";

		public GGraph m_n1;
		public GTextField m_title;
		public GGroup m_n2;
		public Transition m_anim;

		public static UI_Label_PopupMessage_2 CreateInstance()
		{
			return (UI_Label_PopupMessage_2)UIPackage.CreateObject("Common", "Label_PopupMessage_2");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GGraph)GetChildAt(0);
			m_title = (GTextField)GetChildAt(1);
			m_n2 = (GGroup)GetChildAt(2);
			// This is the first transition of the component, counted separately from children and
			// controllers.
			m_anim = GetTransitionAt(0);
		}
	}
}
