/*
 * Wires YongbingQianghuaView to app signals. Upgrade results and prop updates reach the view, and
 * the view's close signal is forwarded to CloseAboveHomeSignal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using HellWarriorsBase.Message;
using FairyGUI;

public class YongbingQianghuaMediator : BaseMediator<YongbingQianghuaView>
{
    [Inject]
    public UpgradeHeroQianghuaSignal UpgradeHeroQianghuaSignal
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
        UpgradeHeroQianghuaSignal.AddListener(view.UpgradeHeroQianghua);
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
        UpdatePropsSignal.AddListener(view.UpdateProps);
    }

    public override void OnRemove()
    {
        // Undoes each OnRegister listener, so signals stop calling into a removed view.
        UpgradeHeroQianghuaSignal.RemoveListener(view.UpgradeHeroQianghua);
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
        UpdatePropsSignal.RemoveListener(view.UpdateProps);
    }
}
