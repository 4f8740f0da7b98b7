/*
 * Cover screen that, on each show, switches its language controller to the page named by the
 * stored language setting.
 */
using FairyGUI;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;

public class CoverView : BaseUiView
{
    private Login.UI_Cover m_main;

    public override void OnCreate()
    {
        m_main = ui.RegisiterWindow<StaticWindow>(this, true, null) as Login.UI_Cover;
    }

    public override void OnShow()
    {
        base.OnShow();
        string language = LanguageUtil.ReadLanguage();
        m_main.m_ctrl_language.selectedPage = language;
    }

	public override void OnShown()
	{
        base.OnShown();
	}
}
