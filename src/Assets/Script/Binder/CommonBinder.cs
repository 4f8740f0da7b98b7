/*
 * Registers each Common package component class with FairyGUI's object factory. When the package
 * later builds an item with one of these URLs, it creates the matching subclass, and that
 * subclass's ConstructFromXML then caches its children in typed fields. BindAll must run before
 * any of these items are created, including items nested inside other items. Otherwise
 * CreateInstance and the child casts receive plain base types and throw.
 */
using FairyGUI;

namespace Common
{
	public class CommonBinder
	{
		public CommonBinder()
		{
		}
		/// <summary>
		/// Each literal repeats the URL constant of the class it registers. If a string and its
		/// class's URL drifted apart, that item would be built as its plain base type.
		/// </summary>
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6il0n17", typeof(UI_Bar_Progress));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6jpk31b", typeof(UI_ConfirmBox));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6jpk31c", typeof(UI_Panel_6));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6jpk31i", typeof(UI_Panel_61));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6jpk31j", typeof(UI_TranslucentMaskFullScreen));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6jpk31l", typeof(UI_BlackMaskFullScreen));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6jpk31m", typeof(UI_BlackMask));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6jwga1n", typeof(UI_Label_PopupMessage_2));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6nnsmr", typeof(UI_TranslucentMask));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6pf3ls", typeof(UI_Fps));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6pjp912", typeof(UI_Btn_V));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6pjp913", typeof(UI_Btn_X));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6pvhg16", typeof(UI_Btn_Close));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6rd9eq", typeof(UI_Label_PopupMessage_1));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6sqig1o", typeof(UI_Intro));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6uadtf", typeof(UI_MessageBox));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6uadtg", typeof(UI_PopupMessage));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6uadth", typeof(UI_Loading));
			UIObjectFactory.SetPackageItemExtension("ui://dnre49m6uadto", typeof(UI_Waiting));
		}
	}
}
