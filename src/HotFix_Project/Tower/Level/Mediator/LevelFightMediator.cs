/*
 * Ties a level fight view to game-wide signals for the span of one fight. OnRegister listens only
 * for the fight start and release signals. The start signal hands over a camp, which goes into the
 * view before thirteen update signals are routed straight to view methods. The release signal
 * detaches those same thirteen listeners and then releases the view, so the view's update methods
 * get signal calls only between a start and a release.
 */
using strange.extensions.mediation.impl;
using HellWarriorsBase.Message;

public class LevelFightMediator : BaseMediator<LevelFightView>
{
    [Inject]
    public MineLevelFightSignal MineLevelFightSignal { get; set; }
    [Inject]
    public ReleaseFightSignal ReleaseFightSignal { get; set; }
    [Inject]
    public UpdateLevelDepthSignal UpdateLevelDepthSignal { get; set; }
    [Inject]
    public UpdateLevelGetPropsSignal UpdateLevelPropsSignal { get; set; }
    [Inject]
    public UpdateLevelGetAttributesSignal UpdateLevelGetAttributesSignal { get; set; }
    [Inject]
    public UpdateLevelGetHerosSignal UpdateLevelGetHerosSignal { get; set; }
    [Inject]
    public FightUnitDeadSignal FightUnitDeadSignal { get; set; }
    [Inject]
    public UpdateLevelPowerSignal UpdateLevelPowerSignal { get; set; }
    [Inject]
    public UpdateBuffRemainTimesSignal UpdateBuffRemainTimesSignal { get; set; }
    [Inject]
    public UpdateHeianRemainTimesSignal UpdateHeianRemainTimesSignal { get; set; }
    [Inject]
    public UpdateHuobaRemainTimesSignal UpdateHuobaRemainTimesSignal { get; set; }
    [Inject]
    public FightBossAppearSignal FightBossAppearSignal { get; set; }
    [Inject]
    public UpdatePropsSignal UpdatePropsSignal { get; set; }
    [Inject]
    public UseYaoshiSignal UseYaoshiSignal { get; set; }
    [Inject]
    public JieAlertSignal JieAlertSignal { get; set; }

    public override void OnRegister()
    {
        this.MineLevelFightSignal.AddListener(this.AddLevelSignal);
        this.ReleaseFightSignal.AddListener(this.RemoveLevelSignal);
    }

    /// <summary>
    /// Detaches only the two lifecycle listeners. The thirteen per-fight listeners are removed only
    /// by RemoveLevelSignal, which runs when ReleaseFightSignal fires.
    /// </summary>
    public override void OnRemove()
    {
        this.MineLevelFightSignal.RemoveListener(this.AddLevelSignal);
        this.ReleaseFightSignal.RemoveListener(this.RemoveLevelSignal);
    }

    /// <summary>
    /// Runs on MineLevelFightSignal. The camp is set on the view first, so every handler attached
    /// below already sees it when its first update arrives.
    /// </summary>
    private void AddLevelSignal(FightRoleCamp camp)
    {
        this.view.InitCamp(camp);

        // Each handler is a method group on the view. RemoveLevelSignal can detach it because C#
        // delegates built from the same target and method compare equal, so this list and the
        // removal list must name the same pairs.
        this.UpdateLevelDepthSignal.AddListener(this.view.UpdateDepth);
        this.UpdateLevelPropsSignal.AddListener(this.view.UpdateGetProps);
        this.UpdateLevelGetAttributesSignal.AddListener(this.view.UpdateGetAttributes);
        this.UpdateLevelGetHerosSignal.AddListener(this.view.UpdateGetHeros);
        this.FightUnitDeadSignal.AddListener(this.view.FightUnitDead);
        this.UpdateLevelPowerSignal.AddListener(this.view.UpdatePower);
        this.UpdateBuffRemainTimesSignal.AddListener(this.view.UpdateBuffRemainTimes);
        this.UpdateHeianRemainTimesSignal.AddListener(this.view.SetHeianCount);
        this.UpdateHuobaRemainTimesSignal.AddListener(this.view.SetHuobaCount);
        this.FightBossAppearSignal.AddListener(this.view.PlayBossAppearAnim);
        this.UpdatePropsSignal.AddListener(this.view.UpdateProps);
        this.UseYaoshiSignal.AddListener(this.view.UseYaoshi);
        this.JieAlertSignal.AddListener(this.view.ShowJieAlert);
    }

    /// <summary>
    /// Runs on ReleaseFightSignal and undoes AddLevelSignal pair by pair.
    /// </summary>
    private void RemoveLevelSignal()
    {
        this.UpdateLevelDepthSignal.RemoveListener(this.view.UpdateDepth);
        this.UpdateLevelPropsSignal.RemoveListener(this.view.UpdateGetProps);
        this.UpdateLevelGetAttributesSignal.RemoveListener(this.view.UpdateGetAttributes);
        this.UpdateLevelGetHerosSignal.RemoveListener(this.view.UpdateGetHeros);
        this.FightUnitDeadSignal.RemoveListener(this.view.FightUnitDead);
        this.UpdateLevelPowerSignal.RemoveListener(this.view.UpdatePower);
        this.UpdateBuffRemainTimesSignal.RemoveListener(this.view.UpdateBuffRemainTimes);
        this.UpdateHeianRemainTimesSignal.RemoveListener(this.view.SetHeianCount);
        this.UpdateHuobaRemainTimesSignal.RemoveListener(this.view.SetHuobaCount);
        this.FightBossAppearSignal.RemoveListener(this.view.PlayBossAppearAnim);
        this.UpdatePropsSignal.RemoveListener(this.view.UpdateProps);
        this.UseYaoshiSignal.RemoveListener(this.view.UseYaoshi);
        this.JieAlertSignal.RemoveListener(this.view.ShowJieAlert);

        // Release comes after every listener is gone, so no update signal can call into the view
        // once it is released.
        this.view.Release();
    }
}
