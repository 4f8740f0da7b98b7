/*
 * StrangeIoC signal passing a MsgOpenLevelTile together with an Action callback.
 */
using System;
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class OpenLevelTileFightSignal : Signal<MsgOpenLevelTile, Action>
{
}
