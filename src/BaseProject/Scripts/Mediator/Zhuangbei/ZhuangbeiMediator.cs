/*
 * Relays the view's changeHomeTabSignal, with its int argument, to the injected
 * ChangeHomeTabSignal from OnRegister until OnRemove; the constructor does nothing.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class ZhuangbeiMediator : BaseMediator<ZhuangbeiView>
{
    public ZhuangbeiMediator()
    {

    }

    [Inject]
    public
    ChangeHomeTabSignal ChangeHomeTabSignal
    {
        set;
        get;
    }

    public override void OnRegister()
    {
        view.changeHomeTabSignal.AddListener(ChangeHomeTabSignal.Dispatch);
    }

    public override void OnRemove()
    {
        view.changeHomeTabSignal.RemoveListener(ChangeHomeTabSignal.Dispatch);
    }
}
