/*
 * StrangeIoC signal carrying a MsgCountDownTimeUp and a list of ints.
 */
using strange.extensions.signal.impl;
using System.Collections.Generic;
using HellWarriorsBase.Message;

public class PvpRankTimeUpSignal : Signal<MsgCountDownTimeUp, List<int>>
{
}
