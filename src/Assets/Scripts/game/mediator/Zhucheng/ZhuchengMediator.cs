/*
 * Binds application signals to ZhuchengView so that outside changes (the Wuxian level and its
 * countdown, mail, Zhenrong, VIP level, player name, unlocks, props, the Yuanli Zhaohuan countdown
 * and the Gonggao flag) trigger the matching refresh method on the view. It also forwards the
 * view's own changeHomeTabSignal out to the shared ChangeHomeTabSignal. OnRegister adds eleven
 * listener pairs and OnRemove removes the same eleven, so the view is not called after the
 * mediator is removed.
 */
using strange.extensions.mediation.impl;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using HellWarriorsBase.Base;

public class ZhuchengMediator : BaseMediator<ZhuchengView>
{
    /// <summary>
    /// Each [Inject] property is filled by the strange injector before OnRegister runs, so these
    /// signals are available there.
    /// </summary>
    [Inject]
    public RefreshWuxianLevelSignal RefreshWuxianLevelSignal { get; set; }

    [Inject]
    public RefreshWuxianLevelCountDownSignal RefreshWuxianLevelCountDownSignal { get; set; }

    [Inject]
    public EmailStateChangeSignal EmailStateChangeSignal { get; set; }

    [Inject]
    public ChangeHomeTabSignal ChangeHomeTabSignal { get; set; }

    [Inject]
    public ChangeHomeTabStateSignal ChangeHomeTabStateSignal { get; set; }

    [Inject]
    public UpdateVipLevelSignal UpdateVipLevelSignal { get; set; }

    [Inject]
    public UpdatePlayerNameSignal UpdatePlayerNameSignal { get; set; }

    [Inject]
    public UpdateUnlockSignal UpdateUnlockSignal { get; set; }

    [Inject]
    public ZhenrongStateChangeSignal ZhenrongStateChangeSignal { get; set; }

    [Inject]
    public UpdatePropsSignal UpdatePropsSignal { get; set; }
    
    [Inject]
    public RefreshYuanliZhaohuanCountDownSignal RefreshYuanliZhaohuanCountDownSignal { get; set; }
    
    [Inject]
    public UpdateShowGonggaoSignal UpdateShowGonggaoSignal { get; set; }

    /// <summary>
    /// Every signal-to-view pair added here has a matching RemoveListener in OnRemove; a new pair
    /// added here needs its removal there as well.
    /// </summary>
    public override void OnRegister()
    {
        this.RefreshWuxianLevelSignal.AddListener(view.RefreshWuxianLevel);
        this.EmailStateChangeSignal.AddListener(view.RefreshYouxiang);
        this.ZhenrongStateChangeSignal.AddListener(view.RefreshBtnYonbingChange);
        this.RefreshWuxianLevelCountDownSignal.AddListener(view.RefreshWuxianLevelCountDown);
        // This runs the other way from the other lines: a tab index the view dispatches is passed
        // straight on to ChangeHomeTabSignal.Dispatch.
        view.changeHomeTabSignal.AddListener(ChangeHomeTabSignal.Dispatch);
        this.UpdateVipLevelSignal.AddListener(view.UpdateShenshu);
        this.UpdatePlayerNameSignal.AddListener(view.UpdatePlayerName);
        this.UpdateUnlockSignal.AddListener(view.UpdateUnlock);
        this.UpdatePropsSignal.AddListener(view.UpdateProps);
        this.RefreshYuanliZhaohuanCountDownSignal.AddListener(view.RefreshBtnJiuguanChange);
        this.UpdateShowGonggaoSignal.AddListener(view.UpdateShowGonggao);
    }

    /// <summary>
    /// Removal uses the same method groups as OnRegister, so each listener is matched by its target
    /// and method.
    /// </summary>
    public override void OnRemove()
    {
        this.RefreshWuxianLevelSignal.RemoveListener(view.RefreshWuxianLevel);
        this.EmailStateChangeSignal.RemoveListener(view.RefreshYouxiang);
        this.ZhenrongStateChangeSignal.RemoveListener(view.RefreshBtnYonbingChange);
        this.RefreshWuxianLevelCountDownSignal.RemoveListener(view.RefreshWuxianLevelCountDown);
        view.changeHomeTabSignal.RemoveListener(ChangeHomeTabSignal.Dispatch);
        this.UpdateVipLevelSignal.RemoveListener(view.UpdateShenshu);
        this.UpdatePlayerNameSignal.RemoveListener(view.UpdatePlayerName);
        this.UpdateUnlockSignal.RemoveListener(view.UpdateUnlock);
        this.UpdatePropsSignal.RemoveListener(view.UpdateProps);
        this.RefreshYuanliZhaohuanCountDownSignal.RemoveListener(view.RefreshBtnJiuguanChange);
        this.UpdateShowGonggaoSignal.RemoveListener(view.UpdateShowGonggao);
    }

}
