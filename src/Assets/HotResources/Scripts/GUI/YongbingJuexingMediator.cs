/*
 * Connects YongbingJuexingView to app signals. Juexing upgrade results and prop updates reach the
 * view, and its close signal is forwarded to CloseAboveHomeSignal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using FairyGUI;

public class YongbingJuexingMediator : BaseMediator<YongbingJuexingView>
{
    [Inject]
    public UpgradeHeroJuexingSignal UpgradeHeroJuexingSignal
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

    [Inject]
    public UpdatePropsSignal UpdatePropsSignal
    {
        get;
        set;
    }

    public override void OnRegister()
    {
        UpgradeHeroJuexingSignal.AddListener(view.UpgradeHeroJuexing);
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);

        // Prop changes let the view recompute its costs and ready flags while it is open.
        UpdatePropsSignal.AddListener(view.UpdateProps);
    }

    /// <summary>
    /// Mirrors OnRegister listener for listener, so no signal still targets the view after removal.
    /// </summary>
    public override void OnRemove()
    {
        UpgradeHeroJuexingSignal.RemoveListener(view.UpgradeHeroJuexing);
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
    
        UpdatePropsSignal.RemoveListener(view.UpdateProps);
    }
}
