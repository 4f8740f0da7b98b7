/*
 * StrangeIoC signal with no data; it just triggers registered listeners.
 */
using strange.extensions.signal.impl;

public class FightEndSignal : Signal
{
}
