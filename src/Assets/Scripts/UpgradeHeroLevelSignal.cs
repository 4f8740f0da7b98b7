/*
 * StrangeIoC signal passing a MsgHero together with an int value.
 */
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class UpgradeHeroLevelSignal : Signal<MsgHero, int>
{
}
