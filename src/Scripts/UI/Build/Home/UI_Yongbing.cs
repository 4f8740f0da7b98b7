/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	public class UI_Yongbing : GComponent
	{
		public const string URL = "ui://d5tdyxmsimaz2o";

		public UI_Panel_1 m_frame;
		public GImage m_n3;
		public GList m_list;

		public static UI_Yongbing CreateInstance()
		{
			return (UI_Yongbing)UIPackage.CreateObject("Home","Yongbing");
		}

		public override void ConstructFromXML(XML xml)
		{
			// The base call builds the children from the XML, so it must run before any GetChildAt
			// below.
			base.ConstructFromXML(xml);

			m_frame = (UI_Panel_1)GetChildAt(0);
			m_n3 = (GImage)GetChildAt(1);
			m_list = (GList)GetChildAt(2);
		}
	}
}
