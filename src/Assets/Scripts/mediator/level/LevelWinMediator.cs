/*
 * Forwards the win window's back signal to the injected FightBackSignal, adding the listener on
 * register and removing it on remove.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using DarkTonic.MasterAudio;

public class LevelWinMediator : BaseMediator<LevelWinView>
{
	[Inject]
	public FightBackSignal backSignal { get; set; }

	public override void OnRegister ()
	{
		view.backSignal.AddListener (backSignal.Dispatch);
	}

	public override void OnRemove ()
	{
		view.backSignal.RemoveListener (backSignal.Dispatch);
	}
}
