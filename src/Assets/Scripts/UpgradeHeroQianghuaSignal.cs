/*
 * StrangeIoC signal whose listeners receive a bool and a MsgHero.
 */
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class UpgradeHeroQianghuaSignal : Signal<bool, MsgHero>
{
}
