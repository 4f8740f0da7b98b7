/*
 * StrangeIoC signal without arguments; listeners are called on each Dispatch.
 */
using strange.extensions.signal.impl;

public class FightUnitDeadSignal : Signal
{
}
