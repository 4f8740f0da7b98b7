/*
 * Label item from the Home package; ConstructFromXML binds its four children by display index: an
 * image at 0, a UI_Label_Prop icon at 1 and the two text fields m_text_name and m_text_desc at 2
 * and 3.
 */
namespace Home
{
	public class UI_YuekaAwardItem : FairyGUI.GLabel
	{
		public const string URL = "ui://d5tdyxms5snnis";

		public FairyGUI.GImage m_n4;
		public UI_Label_Prop m_icon_prop;
		public FairyGUI.GTextField m_text_name;
		public FairyGUI.GTextField m_text_desc;

		public static UI_YuekaAwardItem CreateInstance()
		{
			return (UI_YuekaAwardItem)FairyGUI.UIPackage.CreateObject("Home","YuekaAwardItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n4 = (FairyGUI.GImage)GetChildAt(0);
			m_icon_prop = (UI_Label_Prop)GetChildAt(1);
			m_text_name = (FairyGUI.GTextField)GetChildAt(2);
			m_text_desc = (FairyGUI.GTextField)GetChildAt(3);
		}
	}
}
