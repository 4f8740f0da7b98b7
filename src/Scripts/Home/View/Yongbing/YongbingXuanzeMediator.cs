/*
 * Forwards the hero picker view's close signal to the injected CloseAboveHomeSignal while
 * registered and removes that forwarding when the mediator is removed.
 */
using strange.extensions.signal.impl;
using HellWarriors.net;
using HellWarriorsBase;
using strange.extensions.mediation.impl;

public class YongbingXuanzeMediator : BaseMediator<YongbingXuanzeView>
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
