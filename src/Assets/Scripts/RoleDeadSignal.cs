/*
 * StrangeIoC signal passing a RoleDeadObject, a Vector3 and an Action callback.
 */
using System;
using strange.extensions.signal.impl;
using UnityEngine;
using HellWarriorsBase.Message;

public class RoleDeadSignal : Signal<RoleDeadObject, Vector3, Action>
{
}
