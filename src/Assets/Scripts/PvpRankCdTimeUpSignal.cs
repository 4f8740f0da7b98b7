/*
 * StrangeIoC signal carrying one MsgCountDownTimeUp message on Dispatch.
 */
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class PvpRankCdTimeUpSignal : Signal<MsgCountDownTimeUp>
{
}
