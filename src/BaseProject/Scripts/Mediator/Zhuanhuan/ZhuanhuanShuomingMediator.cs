/*
 * Relays ZhuanhuanShuomingView's closeAboveHomeSignal to the injected CloseAboveHomeSignal while
 * registered, and detaches it in OnRemove.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class ZhuanhuanShuomingMediator : BaseMediator<ZhuanhuanShuomingView>
{
    [Inject]
    public
    CloseAboveHomeSignal CloseAboveHomeSignal
    {
        set;
        get;
    }

    public override void OnRegister()
    {
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
    }

    public override void OnRemove()
    {
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
    }
}
