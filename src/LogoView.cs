/*
 * Plays the logo animation once shown, then loads UI language text, closes itself and runs an
 * optional callback passed as the first show argument.
 */
using DG.Tweening;
using FairyGUI;
using Logo;
using System;

public class LogoView : BaseUiView
{
    private UI_Logo m_main;

    public override void OnCreate()
    {
        m_main = (UI_Logo)ui.RegisiterWindow<StaticWindow>(this, true, null);
    }

    public override void OnShow()
    {
        base.OnShow();
    }
    public override void OnShown()
    {
        base.OnShown();
        // 播放入场动画
        Timers.inst.CallLater(delegate (object obj) {
            m_main.m_anim_play.Play(PlayEnd);
        });
    }

    private void PlayEnd()
    {
        LanguageUtil.LoadUiLanguage();
        ui.CloseWindow("Logo");
        // args[0] must be an Action or null; null just skips the callback.
        if (args[0] != null)
        {
            ((Action)args[0])();
        }
    }
}
