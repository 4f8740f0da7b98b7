/*
 * StrangeIoC signal carrying a MsgCountDownTimeUp message and an int.
 */
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class VipEndTimeUpSignal : Signal<MsgCountDownTimeUp, int>
{
}
