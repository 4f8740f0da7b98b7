/*
 * StrangeIoC signal passing an int together with an Action callback.
 */
using System;
using strange.extensions.signal.impl;

public class OpenLevelTileMoveSignal : Signal<int, Action>
{
}
