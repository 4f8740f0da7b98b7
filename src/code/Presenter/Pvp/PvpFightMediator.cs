/*
 * Connects the PvP fight view to the app's signals. On PvpFightSignal it fills the view with both
 * camps, sends the view's skip signal out to FightEndSignal, and adds the view's handlers for
 * fight end, unit death and round signals. ReleaseFightSignal removes each of those listeners and
 * then calls the view's Release.
 */
using strange.extensions.mediation.impl;

public class PvpFightMediator : BaseMediator<PvpFightView>
{
    [Inject]
    public PvpFightSignal PvpFightSignal { get; set; }

    [Inject]
    public ReleaseFightSignal ReleaseFightSignal { get; set; }

    [Inject]
    public FightEndSignal FightEndSignal { get; set; }

    [Inject]
    public FightUnitDeadSignal FightUnitDeadSignal { get; set; }

    [Inject]
    public FightRoundSignal FightRoundSignal { get; set; }

    public override void OnRegister()
    {
        this.PvpFightSignal.AddListener(AddLevelSignal);
        this.ReleaseFightSignal.AddListener(RemoveLevelSignal);
    }

    public override void OnRemove()
    {
		this.PvpFightSignal.RemoveListener(AddLevelSignal);
        this.ReleaseFightSignal.RemoveListener(RemoveLevelSignal);
    }

    private void AddLevelSignal(FightRoleCamp myCamp, FightRoleCamp enemyCamp)
    {
        view.InitCamp(myCamp, enemyCamp);
        // Forwarding the view's own signal lets a skip click end the fight through the shared
        // FightEndSignal, which in turn reaches view.FightEnd.
        view.fightEndSignal.AddListener(FightEndSignal.Dispatch);
        FightEndSignal.AddListener(view.FightEnd);
        this.FightUnitDeadSignal.AddListener(view.FightUnitDead);
        this.FightRoundSignal.AddListener(view.FightRound);
    }

    private void RemoveLevelSignal()
    {
        view.fightEndSignal.RemoveListener(FightEndSignal.Dispatch);
        FightEndSignal.RemoveListener(view.FightEnd);
        this.FightUnitDeadSignal.RemoveListener(view.FightUnitDead);
        this.FightRoundSignal.RemoveListener(view.FightRound);
        view.Release();
    }
}
