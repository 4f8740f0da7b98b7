/*
 * Plays a one-shot intro animation when the window is shown. When it ends, the window closes and
 * the callback passed as the first show argument is called.
 */
using UnityEngine;
using FairyGUI;
using Login;
using DG.Tweening;

public class StoryStartView : BaseUiView
{
    UI_StoryStart m_main;

    public override void OnCreate()
    {
        m_main = ui.RegisiterWindow<StaticWindow>(this, true, null) as UI_StoryStart;
    }

    public override void OnShow()
    {
        base.OnShow();
    }

    public override void OnShown()
    {
        base.OnShown();

        // Playback is deferred through Timers.inst.CallLater rather than started inside OnShown
        // itself.
        Timers.inst.CallLater(obj =>{
            m_main.m_anim_play.Play(PlayEnd);
        });
    }

    private void PlayEnd()
    {
        ui.CloseWindow("StoryStart");
        // args[0] must be a System.Action or null; a null callback is skipped.
        System.Action onEnd = (System.Action)args[0];
        if(onEnd != null){
            onEnd();
        }
    }
}
