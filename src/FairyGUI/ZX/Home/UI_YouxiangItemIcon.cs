/*
 * A button from the Home package whose ConstructFromXML binds one controller and two children;
 * controllers and children are separate lists, so both lookups start at index 0.
 */
namespace Home
{
	public class UI_YouxiangItemIcon : FairyGUI.GButton
	{
		public const string URL = "ui://d5tdyxmsi1dae1e3";

		public FairyGUI.Controller m_ctrl_iconType;
		public UI_Label_Yongbing m_icon_yongbing;
		public UI_Label_Prop m_icon_prop;

		public static UI_YouxiangItemIcon CreateInstance()
		{
			return (UI_YouxiangItemIcon)FairyGUI.UIPackage.CreateObject("Home","YouxiangItemIcon");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_iconType = GetControllerAt(0);
			m_icon_yongbing = (UI_Label_Yongbing)GetChildAt(0);
			m_icon_prop = (UI_Label_Prop)GetChildAt(1);
		}
	}
}
