/*
 * Binds ZhuanhuanConfirmView to the base mediator without wiring any signals of its own.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class ZhuanhuanConfirmMediator : BaseMediator<ZhuanhuanConfirmView>
{

}
