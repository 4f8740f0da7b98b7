/*
 * StrangeIoC signal carrying an int and a list of MsgAttributeUpdate.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class OpenLevelTileGetAttributeSignal : Signal<int, List<MsgAttributeUpdate>>
{
}
