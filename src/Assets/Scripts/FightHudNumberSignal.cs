/*
 * StrangeIoC signal carrying a Transform followed by three int values.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class FightHudNumberSignal : Signal<Transform, int, int, int>
{
}
