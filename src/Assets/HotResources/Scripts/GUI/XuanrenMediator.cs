/*
 * Binds XuanrenView into the mediator base with no signal wiring.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using HellWarriorsBase.Message;
using HellWarriors.Enum;
using FairyGUI;

public class XuanrenMediator : BaseMediator<XuanrenView>
{
}
