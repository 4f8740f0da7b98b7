/*
 * Wraps one label item of the Home package: CreateInstance builds it by package and resource name,
 * and ConstructFromXML then binds its six children, found by display index 0 to 5, to typed fields
 * such as m_text_remainDay, m_btn_receive and m_list.
 */
namespace Home
{
	public class UI_YouxiangItem : FairyGUI.GLabel
	{
		public const string URL = "ui://d5tdyxmsrq12ia";

		public FairyGUI.GImage m_n11;
		public FairyGUI.GTextField m_text_name;
		public FairyGUI.GImage m_n17;
		public FairyGUI.GTextField m_text_remainDay;
		public UI_Btn_Yellow m_btn_receive;
		public FairyGUI.GList m_list;

		public static UI_YouxiangItem CreateInstance()
		{
			return (UI_YouxiangItem)FairyGUI.UIPackage.CreateObject("Home","YouxiangItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n11 = (FairyGUI.GImage)GetChildAt(0);
			m_text_name = (FairyGUI.GTextField)GetChildAt(1);
			m_n17 = (FairyGUI.GImage)GetChildAt(2);
			m_text_remainDay = (FairyGUI.GTextField)GetChildAt(3);
			m_btn_receive = (UI_Btn_Yellow)GetChildAt(4);
			m_list = (FairyGUI.GList)GetChildAt(5);
		}
	}
}
