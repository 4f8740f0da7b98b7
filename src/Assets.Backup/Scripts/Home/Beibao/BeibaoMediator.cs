/*
 * Connects a BeibaoView to the injected ChangeHomeTabSignal: while the mediator is registered,
 * each dispatch of the view's changeHomeTabSignal is forwarded to it, and OnRemove detaches that
 * same handler.
 */
using strange.extensions.mediation.impl;
using HellWarriorsBase.Message;
using HellWarriors.Enum;
using FairyGUI;
using UnityEngine;
using strange.extensions.context.api;
using HellWarriorsBase.Table;

public class BeibaoMediator : BaseMediator<BeibaoView>
{
    [Inject]
    public ChangeHomeTabSignal ChangeHomeTabSignal { get; set; }

    public override void OnRegister()
    {
        view.changeHomeTabSignal.AddListener(ChangeHomeTabSignal.Dispatch);
    }

    public override void OnRemove()
    {
        view.changeHomeTabSignal.RemoveListener(ChangeHomeTabSignal.Dispatch);
    }
}
