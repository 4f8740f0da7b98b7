/*
 * Mediator for LoadingView that adds nothing to its BaseMediator.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class LoadingMediator : BaseMediator<LoadingView>
{
}
