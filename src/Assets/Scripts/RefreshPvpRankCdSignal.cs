/*
 * Argument-less StrangeIoC signal; dispatching it simply invokes all listeners.
 */
using strange.extensions.signal.impl;

public class RefreshPvpRankCdSignal : Signal
{
}
