/*
 * StrangeIoC signal carrying an int and a list of MsgFightBuffUpdate.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class OpenLevelTileGetBuffSignal : Signal<int, List<MsgFightBuffUpdate>>
{
}
