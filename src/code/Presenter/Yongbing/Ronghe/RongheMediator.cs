/*
 * Routes RongheSignal, which carries an int index, to the view's RongheComplete, and forwards the
 * view's closeAboveHomeSignal to CloseAboveHomeSignal. Both links are removed in OnRemove.
 */
using strange.extensions.mediation.impl;

public class RongheMediator : BaseMediator<RongheView>
{
    public RongheMediator()
    {
    }

    [Inject]
    public RongheSignal RongheSignal { get; set; }

    [Inject]
    public CloseAboveHomeSignal CloseAboveHomeSignal { get; set; }

    public override void OnRegister()
    {
        this.RongheSignal.AddListener(view.RongheComplete);
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
    }

    public override void OnRemove()
    {
        this.RongheSignal.RemoveListener(view.RongheComplete);
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
    }

}
