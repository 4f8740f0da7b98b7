/*
 * StrangeIoC signal delivering one FightRoleCamp value on each Dispatch.
 */
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class MineLevelFightSignal : Signal<FightRoleCamp>
{
}
