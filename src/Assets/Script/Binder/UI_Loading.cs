/*
 * Loading screen component whose only cached child is the registered progress bar subclass.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Common
{
	public class UI_Loading : GComponent
	{
		public const string URL = "ui://dnre49m6uadth";

		public UI_Bar_Progress m_progress;

		/// <summary>
		/// If CreateObject returns null, the cast passes null through instead of throwing.
		/// </summary>
		public static UI_Loading CreateInstance()
		{
			return (UI_Loading)UIPackage.CreateObject("Common", "Loading");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_progress = (UI_Bar_Progress)GetChildAt(0);
		}
	}
}
