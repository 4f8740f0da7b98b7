/*
 * StrangeIoC signal delivering a single MsgHero to every listener.
 */
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class UpgradeHeroJuexingSignal : Signal<MsgHero>
{
}
