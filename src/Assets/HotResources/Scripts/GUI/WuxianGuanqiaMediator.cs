/*
 * Links WuxianGuanqiaView to app signals. Completed-level updates trigger view.Refresh, and the
 * view's home button signal is forwarded to the global CloseAboveHomeSignal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using HellWarriorsBase.Message;
using HellWarriors.Enum;
using FairyGUI;
using HellWarriorsBase.Table;

public class WuxianGuanqiaMediator : BaseMediator<WuxianGuanqiaView>
{
    [Inject]
    public UpdateCompletedWuxianLevelSignal UpdateCompletedWuxianLevelSignal
    {
        get;
        set;
    }

    [Inject]
    public CloseAboveHomeSignal CloseAboveHomeSignal
    {
        get;
        set;
    }

    public override void OnRegister()
    {
        UpdateCompletedWuxianLevelSignal.AddListener(view.Refresh);
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
    }

    public override void OnRemove()
    {
        // Removes exactly the listeners added in OnRegister, so a removed view receives no more
        // refreshes.
        UpdateCompletedWuxianLevelSignal.RemoveListener(view.Refresh);
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
    }
}
