/*
 * Forwards the settings view's two signals to their application-wide counterparts. The listeners
 * are added on register, and the same ones are removed on remove.
 */
using UnityEngine;

public class ShezhiMediator : BaseMediator<ShezhiView>
{
    [Inject]
    public CloseAboveHomeSignal CloseAboveHomeSignal { get; set; }
    [Inject]
    public UpdateShowGonggaoSignal UpdateShowGonggaoSignal{get;set;}

    public override void OnRegister()
    {
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
        view.updateShowGonggaoSignal.AddListener(UpdateShowGonggaoSignal.Dispatch);
    }

    public override void OnRemove()
    {
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
        view.updateShowGonggaoSignal.RemoveListener(UpdateShowGonggaoSignal.Dispatch);
    }
}
