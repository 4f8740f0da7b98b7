/*
 * Refreshes the chapter view when UpdateCompletedPutongLevelSignal fires and forwards its close
 * signal to CloseAboveHomeSignal, both bound in OnRegister and unbound in OnRemove.
 */
using strange.extensions.signal.impl;
using HellWarriors.net;
using HellWarriorsBase;
using strange.extensions.mediation.impl;

public class ZhangjieMediator : BaseMediator<ZhangjieView> {
	[Inject]
	public UpdateCompletedPutongLevelSignal UpdateCompletedPutongLevelSignal{ get; set; }

	[Inject]
	public CloseAboveHomeSignal CloseAboveHomeSignal { get; set; }

	public override void OnRegister(){
		UpdateCompletedPutongLevelSignal.AddListener (UpdateChapter);
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
	}

	public override void OnRemove(){
		UpdateCompletedPutongLevelSignal.RemoveListener (UpdateChapter);
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
	}

	/// <summary>
	/// Refresh itself returns early when the chapter window is not shown.
	/// </summary>
	private void UpdateChapter(){
		view.Refresh ();
	}
}
