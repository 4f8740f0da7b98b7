/*
 * Container holding both popup message label variants, cached as typed fields so callers can pick
 * either one.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_PopupMessage : GComponent
	{
		public const string URL = "ui://dnre49m6uadtg";

		public UI_Label_PopupMessage_1 m_label_message_1;
		public UI_Label_PopupMessage_2 m_label_message_2;

		public static UI_PopupMessage CreateInstance()
		{
			return (UI_PopupMessage)UIPackage.CreateObject("Common", "PopupMessage");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Both casts depend on the two label items being registered in BindAll; otherwise each
			// child is a plain GLabel.
			m_label_message_1 = (UI_Label_PopupMessage_1)GetChildAt(0);
			m_label_message_2 = (UI_Label_PopupMessage_2)GetChildAt(1);
		}
	}
}
