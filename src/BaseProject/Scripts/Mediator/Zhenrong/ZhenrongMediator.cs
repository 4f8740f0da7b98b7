/*
 * Connects ZhenrongView to the injected signals. Each UpdateZhenrongSignal dispatch calls
 * view.Refresh, and the view's updateFightSignal, closeAboveHomeSignal and refreshZhenrongState
 * are relayed to the matching injected signals. OnRemove detaches the same four pairings that
 * OnRegister attaches, so the two lists must change together.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using HellWarriors.Enum;
using HellWarriorsBase.Message;

public class ZhenrongMediator : BaseMediator<ZhenrongView>
{

    [Inject]
    public
    UpdateZhenrongSignal UpdateZhenrongSignal
    {
        set;
        get;
    }

    [Inject]
    public
    UpdateFightSignal UpdateFightSignal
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

    [Inject]
    public
    ZhenrongStateChangeSignal ZhenrongStateChangeSignal
    {
        set;
        get;
    }

    public override void OnRegister()
    {
        // Refresh redraws only while the Zhenrong window is shown, so dispatches at other times
        // are ignored.
        UpdateZhenrongSignal.AddListener(view.Refresh);
        // Each Dispatch is passed as a method group, so a view-side dispatch fires the injected
        // signal with no mediator code in between.
        view.updateFightSignal.AddListener(UpdateFightSignal.Dispatch);
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
        view.refreshZhenrongState.AddListener(ZhenrongStateChangeSignal.Dispatch);
    }

    public override void OnRemove()
    {
        UpdateZhenrongSignal.RemoveListener(view.Refresh);
        view.updateFightSignal.RemoveListener(UpdateFightSignal.Dispatch);
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
        view.refreshZhenrongState.RemoveListener(ZhenrongStateChangeSignal.Dispatch);
    }
}
