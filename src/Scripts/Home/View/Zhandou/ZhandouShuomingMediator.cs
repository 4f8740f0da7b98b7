/*
 * Mediator for the battle guide view; it binds no signals.
 */
using HellWarriors.net;
using UnityEngine;
using strange.extensions.mediation.impl;

public class ZhandouShuomingMediator : BaseMediator<ZhandouShuomingView>
{
}
