/*
 * StrangeIoC signal whose only argument is an Action callback for listeners.
 */
using System;
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class FightBossAppearSignal : Signal<Action>
{
}
