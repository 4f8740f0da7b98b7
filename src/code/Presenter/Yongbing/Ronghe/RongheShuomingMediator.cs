/*
 * Forwards the RongheShuoming view's closeAboveHomeSignal to the injected CloseAboveHomeSignal
 * while registered, and removes that link when the mediator is removed.
 */
using strange.extensions.mediation.impl;

public class RongheShuomingMediator : BaseMediator<RongheShuomingView>
{
    [Inject]
    public CloseAboveHomeSignal CloseAboveHomeSignal { get; set; }

    public override void OnRegister()
    {
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
    }

    public override void OnRemove()
    {
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
    }
}
