/*
 * Component from the Home package with three children bound by display index: a UI_Panel_1 frame
 * at 0, an image at 1 and a UI_Label_Zhaohuan label at 2.
 */
namespace Home
{
	public class UI_Zhaohuan : FairyGUI.GComponent
	{
		public const string URL = "ui://d5tdyxmsi6hi2v";

		public UI_Panel_1 m_frame;
		public FairyGUI.GImage m_n2;
		public UI_Label_Zhaohuan m_label;

		public static UI_Zhaohuan CreateInstance()
		{
			return (UI_Zhaohuan)FairyGUI.UIPackage.CreateObject("Home","Zhaohuan");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_frame = (UI_Panel_1)GetChildAt(0);
			m_n2 = (FairyGUI.GImage)GetChildAt(1);
			m_label = (UI_Label_Zhaohuan)GetChildAt(2);
		}
	}
}
