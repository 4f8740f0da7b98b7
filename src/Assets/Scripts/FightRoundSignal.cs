/*
 * StrangeIoC signal delivering one int argument to every listener.
 */
using strange.extensions.signal.impl;

public class FightRoundSignal : Signal<int>
{
}
