/*
 * StrangeIoC signal carrying a countdown time-up message and a list of emails.
 */
using strange.extensions.signal.impl;
using System.Collections.Generic;
using HellWarriorsBase.Message;

public class EmailRefreshTimeUpSignal : Signal<MsgCountDownTimeUp, List<MsgEmail>>
{
}
