/*
 * StrangeIoC signal carrying an int and a list of MsgFightLifeChange.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class OpenLevelTileLifeChangeSignal : Signal<int, List<MsgFightLifeChange>>
{
}
