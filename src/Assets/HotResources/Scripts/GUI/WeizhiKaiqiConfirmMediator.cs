/*
 * Binds WeizhiKaiqiConfirmView into the mediator base with no extra signal wiring.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using Common;
using FairyGUI;
using HellWarriorsBase.Table;
using HellWarriorsBase.Message;

public class WeizhiKaiqiConfirmMediator : BaseMediator<WeizhiKaiqiConfirmView>
{
}
