/*
 * Rerenders the view through Refresh whenever UpdateVipLevelSignal fires, and forwards the view's
 * close signal to CloseAboveHomeSignal; both hookups are added in OnRegister and undone in
 * OnRemove.
 */
using HellWarriors.net;
using UnityEngine;
using strange.extensions.mediation.impl;

public class YuekaMediator : BaseMediator<YuekaView>
{
	[Inject]
	public UpdateVipLevelSignal UpdateVipLevelSignal { get; set; }
	[Inject]
	public CloseAboveHomeSignal CloseAboveHomeSignal { get; set; }

	public override void OnRegister()
	{
		UpdateVipLevelSignal.AddListener (view.Refresh);
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
	}

	public override void OnRemove()
	{
		UpdateVipLevelSignal.RemoveListener (view.Refresh);
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
	}
}
