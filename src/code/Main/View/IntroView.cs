/*
 * Shows a static window whose title and content are args[0] and args[1], each cast to string; an
 * argument of another type throws on the cast. IntroMediator adds nothing to BaseMediator.
 */
using strange.extensions.mediation.impl;
using HellWarriorsBase.Message;
using FairyGUI;
using HellWarriorsBase.Table;
using HellWarriors.Enum;
using JALVEDOR.Game.GameDataCenter;

public class IntroMediator : BaseMediator<IntroView>
{
    public IntroMediator() { }
}

public class IntroView : BaseUiView
{
    private Common.UI_Intro m_main;

    public IntroView() { }

    public override void OnCreate()
    {
        m_main = (Common.UI_Intro)ui.RegisiterWindow<StaticWindow>(this);
    }

    public override void OnShow()
    {
        base.OnShow();
        m_main.m_text_title.text = (string)args[0];
        m_main.m_text_content.text = (string)args[1];
    }

    public override void OnShown()
    {
        base.OnShown();
    }
}
