/*
 * Forwards YongbingLiebiaoView's close signal to CloseAboveHomeSignal while the view is
 * registered, and removes that link in OnRemove.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using HellWarriorsBase.Message;
using FairyGUI;

public class YongbingLiebiaoMediator : BaseMediator<YongbingLiebiaoView>
{
    [Inject]
    public CloseAboveHomeSignal CloseAboveHomeSignal
    {
        get;
        set;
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
