/*
 * StrangeIoC signal carrying an int and a list of MsgFightUnitId.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class OpenLevelTileUnitDeadSignal : Signal<int, List<MsgFightUnitId>>
{
}
