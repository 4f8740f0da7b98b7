/*
 * Forwards the win view's back signal to FightBackSignal while registered, and removes that link
 * on removal.
 */
using strange.extensions.mediation.impl;

public class PvpWinMediator : BaseMediator<PvpWinView>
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
