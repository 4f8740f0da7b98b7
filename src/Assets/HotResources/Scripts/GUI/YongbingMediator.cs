/*
 * Wires YongbingView to app signals. Its tab-change signal is forwarded to ChangeHomeTabSignal,
 * while ZhenrongStateChangeSignal and UpdatePropsSignal updates reach the view's refresh handlers.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using HellWarriorsBase.Message;
using FairyGUI;

public class YongbingMediator : BaseMediator<YongbingView>
{
    [Inject]
    public ChangeHomeTabSignal ChangeHomeTabSignal
    {
        get;
        set;
    }

    [Inject]
    public ZhenrongStateChangeSignal ZhenrongStateChangeSignal
    {
        get;
        set;
    }

    [Inject]
    public UpdatePropsSignal UpdatePropsSignal
    {
        get;
        set;
    }

    public override void OnRegister()
    {
        view.changeHomeTabSignal.AddListener(ChangeHomeTabSignal.Dispatch);
        ZhenrongStateChangeSignal.AddListener(view.RefreshZhenrongStateChange);
        UpdatePropsSignal.AddListener(view.UpdateProps);
    }

    public override void OnRemove()
    {
        // Removes the same three listeners added in OnRegister, so the view stops receiving
        // updates once it is removed.
        view.changeHomeTabSignal.RemoveListener(ChangeHomeTabSignal.Dispatch);
        ZhenrongStateChangeSignal.RemoveListener(view.RefreshZhenrongStateChange);
        UpdatePropsSignal.RemoveListener(view.UpdateProps);
    }
}
