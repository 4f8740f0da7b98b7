/*
 * StrangeIoC signal passing a MsgPvpRankFight together with an Action callback.
 */
using System;
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class EnterPvpRankSignal : Signal<MsgPvpRankFight, Action>
{
}
