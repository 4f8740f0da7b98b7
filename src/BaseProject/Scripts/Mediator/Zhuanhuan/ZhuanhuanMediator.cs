/*
 * Connects ZhuanhuanView to injected signals. Each ZhuanhuanSignal dispatch calls
 * view.ZhuanhuanComplete, and the view's closeAboveHomeSignal fires the injected
 * CloseAboveHomeSignal. OnRemove drops both pairings.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class ZhuanhuanMediator : BaseMediator<ZhuanhuanView>
{
    [Inject]
    public ZhuanhuanSignal ZhuanhuanSignal
    {
        set;
        get;
    }

    [Inject]
    public
    CloseAboveHomeSignal CloseAboveHomeSignal
    {
        set;
        get;
    }

    public override void OnRegister()
    {
        ZhuanhuanSignal.AddListener(view.ZhuanhuanComplete);
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
    }

    public override void OnRemove()
    {
        ZhuanhuanSignal.RemoveListener(view.ZhuanhuanComplete);
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
    }
}
