/*
 * StrangeIoC signal passing two FightRoleCamp values to each listener.
 */
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class PvpFightSignal : Signal<FightRoleCamp, FightRoleCamp>
{
}
