/*
 * Mediator for JingjiShangdianView: both a props update and a PVP rank refresh call
 * view.RefreshShangdian, and the view's closeAboveHomeSignal is forwarded to the injected
 * CloseAboveHomeSignal. OnRemove drops the same three listeners, so the view stops reacting once
 * it is removed.
 */
using strange.extensions.mediation.impl;
using FairyGUI;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using Home;
using JALVEDOR.Game.GameDataCenter;

public class JingjiShangdianMediator : BaseMediator<JingjiShangdianView>
{
    public JingjiShangdianMediator() { }

    [Inject]
    public UpdatePropsSignal UpdatePropsSignal { get; set; }
    [Inject]
    public RefreshPvpRankSignal RefreshPvpRankSignal { get; set; }
    [Inject]
    public CloseAboveHomeSignal CloseAboveHomeSignal { get; set; }

    public override void OnRegister()
    {
        UpdatePropsSignal.AddListener(view.RefreshShangdian);
        RefreshPvpRankSignal.AddListener(view.RefreshShangdian);
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
    }

    public override void OnRemove()
    {
        UpdatePropsSignal.RemoveListener(view.RefreshShangdian);
        RefreshPvpRankSignal.RemoveListener(view.RefreshShangdian);
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
    }
}
