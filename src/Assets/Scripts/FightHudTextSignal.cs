/*
 * StrangeIoC signal carrying a Transform, a string and a Color.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class FightHudTextSignal : Signal<Transform, string, Color>
{
}
