/*
 * Connects JingjiView to the PVP rank signals. The rank update, rank refresh, cooldown and
 * cooldown countdown signals each call one view refresh method, and the view's changeHomeTabSignal
 * passes its tab index on to ChangeHomeTabSignal. OnRemove removes exactly the listeners
 * OnRegister added.
 */
using FairyGUI;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using HellWarriors.Enum;
using HellWarriors;
using JALVEDOR.Game.GameDataCenter;
using JALVEDOR.Game.Core.Template;
using JALVEDOR.Game.Core.Extend;
using strange.extensions.mediation.impl;

public class JingjiMediator : BaseMediator<JingjiView>
{
    public JingjiMediator() { }
    [Inject]
    public ChangeHomeTabSignal ChangeHomeTabSignal { get; set; }
    [Inject]
    public UpdatePvpRankSignal UpdatePvpRankSignal { get; set; }
    [Inject]
    public RefreshPvpRankSignal RefreshPvpRankSignal { get; set; }
    [Inject]
    public RefreshPvpRankCdSignal RefreshPvpRankCdSignal { get; set; }
    [Inject]
    public RefreshPvpRankCdCountDownSignal RefreshPvpRankCdCountDownSignal { get; set; }

    /// <summary>
    /// Every listener added here needs a matching RemoveListener in OnRemove; otherwise the signal
    /// keeps calling a view that has been removed.
    /// </summary>
    public override void OnRegister()
    {
        view.changeHomeTabSignal.AddListener(ChangeHomeTabSignal.Dispatch);
        UpdatePvpRankSignal.AddListener(view.RefreshJingji);
        RefreshPvpRankSignal.AddListener(view.RefreshJingjiTimeUp);
        RefreshPvpRankCdSignal.AddListener(view.RefreshJingjiCd);
        RefreshPvpRankCdCountDownSignal.AddListener(view.RefreshJingjiCdCountDown);
    }

    public override void OnRemove()
    {
        view.changeHomeTabSignal.RemoveListener(ChangeHomeTabSignal.Dispatch);
        UpdatePvpRankSignal.RemoveListener(view.RefreshJingji);
        RefreshPvpRankSignal.RemoveListener(view.RefreshJingjiTimeUp);
        RefreshPvpRankCdSignal.RemoveListener(view.RefreshJingjiCd);
        RefreshPvpRankCdCountDownSignal.RemoveListener(view.RefreshJingjiCdCountDown);
    }
}
