/*
 * StrangeIoC signal carrying an int and a list of MsgHeroUpdate.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class OpenLevelTileGetHeroSignal : Signal<int, List<MsgHeroUpdate>>
{
}
