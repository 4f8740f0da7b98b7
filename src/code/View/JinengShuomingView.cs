/*
 * Shows the name and description of the DictSkill passed in args[0]; an argument of another type
 * throws on the cast. JinengShuomingMediator adds nothing to BaseMediator.
 */
using strange.extensions.mediation.impl;
using HellWarriorsBase.Table;

public class JinengShuomingMediator : BaseMediator<JinengShuomingView>
{
    public JinengShuomingMediator() { }
}

public class JinengShuomingView : BaseUiView
{
    private Home.UI_JinengShuoming m_main;

    public JinengShuomingView() { }

    public override void OnCreate()
    {
        m_main = (Home.UI_JinengShuoming)ui.RegisiterWindow<MaskZoomWindow>(this, true, WinNames.TranslucentMask);
    }

    public override void OnShow()
    {
        base.OnShow();
        DictSkill dictSkill = (DictSkill)args[0];
        m_main.m_text_name.text = dictSkill.name;
        m_main.m_text_desc.text = dictSkill.descr;
    }

    public override void OnShown()
    {
        base.OnShown();
    }
}
