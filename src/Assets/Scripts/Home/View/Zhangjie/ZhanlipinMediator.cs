/*
 * Relays the view's fight-end signal to the injected FightEndSignal while registered, and unhooks
 * the same handler when the mediator is removed.
 */
using strange.extensions.signal.impl;
using HellWarriors.net;
using HellWarriorsBase;
using strange.extensions.mediation.impl;

public class ZhanlipinMediator : BaseMediator<ZhanlipinView> {
	[Inject]
	public FightEndSignal FightEndSignal { get; set; }

	public override void OnRegister(){
        view.fightEndSignal.AddListener(FightEndSignal.Dispatch);
	}

	public override void OnRemove(){
        view.fightEndSignal.RemoveListener(FightEndSignal.Dispatch);
	}
}
