/*
 * Label item from the Home package holding two text fields, m_title and m_text_count, bound by
 * display index 0 and 1 after the base label has read its XML.
 */
namespace Home
{
	public class UI_YuekaTequanItem : FairyGUI.GLabel
	{
		public const string URL = "ui://d5tdyxms5snnit";

		public FairyGUI.GTextField m_title;
		public FairyGUI.GTextField m_text_count;

		public static UI_YuekaTequanItem CreateInstance()
		{
			return (UI_YuekaTequanItem)FairyGUI.UIPackage.CreateObject("Home","YuekaTequanItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_title = (FairyGUI.GTextField)GetChildAt(0);
			m_text_count = (FairyGUI.GTextField)GetChildAt(1);
		}
	}
}
