/*
 * Connects the fight HUD signals to FightHudView while registered: the number, text, life bar and
 * boss icon signals call the view's Add methods directly. ReleaseFightSignal closes the FightHud
 * window and then calls view.Release to return floating numbers to the pool. OnRemove detaches the
 * same listeners that OnRegister added.
 */
using FairyGUI;
using UnityEngine;

public class FightHudMediator : BaseMediator<FightHudView>
{
    [Inject]
    public FightHudNumberSignal FightHudNumberSignal { get; set; }

    [Inject]
    public FightHudTextSignal FightHudTextSignal { get; set; }

    [Inject]
    public FightHudLifeBarSignal FightHudLifeBarSignal { get; set; }

    [Inject]
    public FightHudBossIconSignal FightHudBossIconSignal { get; set; }

    [Inject]
    public ReleaseFightSignal ReleaseFightSignal { get; set; }

    public override void OnRegister()
    {
        FightHudNumberSignal.AddListener(view.AddHudNumber);
        FightHudTextSignal.AddListener(view.AddHudText);
        FightHudLifeBarSignal.AddListener(view.AddHudLifeBar);
        FightHudBossIconSignal.AddListener(view.AddFollowIcon);
        ReleaseFightSignal.AddListener(CloseFightHudView);
    }

    public override void OnRemove()
    {
        FightHudNumberSignal.RemoveListener(view.AddHudNumber);
        FightHudTextSignal.RemoveListener(view.AddHudText);
        FightHudLifeBarSignal.RemoveListener(view.AddHudLifeBar);
        FightHudBossIconSignal.RemoveListener(view.AddFollowIcon);
        ReleaseFightSignal.RemoveListener(CloseFightHudView);
    }

    void CloseFightHudView()
    {
        ui.CloseWindow("FightHud");
        view.Release();
    }
}
