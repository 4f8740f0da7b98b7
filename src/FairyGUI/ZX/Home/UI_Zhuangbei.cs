/*
 * Component from the Home package with a single child, the UI_Panel_1 frame at display index 0,
 * bound in ConstructFromXML.
 */
namespace Home
{
	public class UI_Zhuangbei : FairyGUI.GComponent
	{
		public const string URL = "ui://d5tdyxmsi6hi2u";

		public UI_Panel_1 m_frame;

		public static UI_Zhuangbei CreateInstance()
		{
			return (UI_Zhuangbei)FairyGUI.UIPackage.CreateObject("Home","Zhuangbei");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_frame = (UI_Panel_1)GetChildAt(0);
		}
	}
}
