/*
 * StrangeIoC signal that hands one MsgHero to each listener on Dispatch.
 */
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class UpgradeHeroTupoSignal : Signal<MsgHero>
{
}
