/*
 * StrangeIoC signal carrying an int and two callbacks: Action<int, Action> and Action<int>.
 */
using System;
using strange.extensions.signal.impl;

public class MovePlayerToTileSignal : Signal<int, Action<int, Action>, Action<int>>
{
}
