/*
 * StrangeIoC signal delivering one MsgCountDownTimeUp message to every listener.
 */
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class WuxianLevelTimeUpSignal : Signal<MsgCountDownTimeUp>
{
}
