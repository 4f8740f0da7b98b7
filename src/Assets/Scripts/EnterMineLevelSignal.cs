/*
 * StrangeIoC signal that delivers one MsgMineLevel to each listener on Dispatch.
 */
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class EnterMineLevelSignal : Signal<MsgMineLevel>
{
}
