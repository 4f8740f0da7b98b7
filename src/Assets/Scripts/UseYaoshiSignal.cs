/*
 * StrangeIoC signal passing a Vector3 together with an Action callback.
 */
using System;
using strange.extensions.signal.impl;
using UnityEngine;

public class UseYaoshiSignal : Signal<Vector3, Action>
{
}
