/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	/// <summary>
	/// Binds the four children of the YongbingZhanshiTianfuItem component to typed fields. Indices
	/// 0 to 3 hold two images followed by two text fields.
	/// </summary>
	public class UI_YongbingZhanshiTianfuItem : GComponent
	{
		public const string URL = "ui://d5tdyxmso457f4";

		public GImage m_n9;
		public GImage m_n6;
		public GTextField m_text_tianfu_name;
		public GTextField m_text_tianfu_level;

		public static UI_YongbingZhanshiTianfuItem CreateInstance()
		{
			// Creates the Home package's YongbingZhanshiTianfuItem component. The cast throws if
			// the type differs.
			return (UI_YongbingZhanshiTianfuItem)UIPackage.CreateObject("Home","YongbingZhanshiTianfuItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n9 = (GImage)GetChildAt(0);
			m_n6 = (GImage)GetChildAt(1);
			// The name and level text fields are both GTextField, so swapping them in the layout
			// would misbind them without an error.
			m_text_tianfu_name = (GTextField)GetChildAt(2);
			m_text_tianfu_level = (GTextField)GetChildAt(3);
		}
	}
}
