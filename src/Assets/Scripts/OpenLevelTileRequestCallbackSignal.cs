/*
 * StrangeIoC signal whose listeners receive an int and an Action.
 */
using System;
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class OpenLevelTileRequestCallbackSignal : Signal<int, Action>
{
}
