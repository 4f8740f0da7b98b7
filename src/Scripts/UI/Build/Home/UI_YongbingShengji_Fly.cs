/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace Home
{
	/// <summary>
	/// Binds one loader child and transition 0, which are indexed in separate lists.
	/// </summary>
	public class UI_YongbingShengji_Fly : GLabel
	{
		public const string URL = "ui://d5tdyxmsyw4t6j";

		public GLoader m_icon;
		public Transition m_anim_shengji;

		public static UI_YongbingShengji_Fly CreateInstance()
		{
			return (UI_YongbingShengji_Fly)UIPackage.CreateObject("Home","YongbingShengji_Fly");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_icon = (GLoader)GetChildAt(0);
			m_anim_shengji = GetTransitionAt(0);
		}
	}
}
