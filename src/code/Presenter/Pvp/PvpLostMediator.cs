/*
 * Forwards the lost view's back signal to the injected FightBackSignal while the mediator is
 * registered, and removes that link on removal.
 */
using strange.extensions.mediation.impl;

public class PvpLostMediator : BaseMediator<PvpLostView>
{
    [Inject]
    public FightBackSignal backSignal { get; set; }
    public override void OnRegister()
    {
        view.backSignal.AddListener(backSignal.Dispatch);
    }

    public override void OnRemove()
    {
        view.backSignal.RemoveListener(backSignal.Dispatch);
        
    }

}
