/*
 * StrangeIoC signal passing a callback that accepts a FightHudView.IFollowIcon.
 */
using System;
using strange.extensions.signal.impl;

public class FightHudBossIconSignal : Signal<Action<FightHudView.IFollowIcon>>
{
}
