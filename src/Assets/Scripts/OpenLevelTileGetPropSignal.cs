/*
 * StrangeIoC signal carrying an int and a list of MsgPropUpdate.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class OpenLevelTileGetPropSignal : Signal<int, List<MsgPropUpdate>>
{
}
