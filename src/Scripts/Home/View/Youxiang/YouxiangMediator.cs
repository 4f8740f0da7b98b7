/*
 * Reloads the mail list through Refresh whenever EmailStateChangeSignal fires and forwards the
 * view's close signal to CloseAboveHomeSignal, adding both links on registration and dropping them
 * on removal.
 */
using HellWarriors.net;
using UnityEngine;
using strange.extensions.mediation.impl;

public class YouxiangMediator : BaseMediator<YouxiangView>
{
	[Inject]
	public EmailStateChangeSignal EmailStateChangeSignal { get; set; }
	[Inject]
	public CloseAboveHomeSignal CloseAboveHomeSignal { get; set; }

	public override void OnRegister()
	{
		EmailStateChangeSignal.AddListener (view.Refresh);
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
	}

	public override void OnRemove()
	{
		EmailStateChangeSignal.RemoveListener (view.Refresh);
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
	}
}
