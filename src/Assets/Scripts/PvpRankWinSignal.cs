/*
 * Argument-less StrangeIoC signal whose only effect is calling its listeners.
 */
using strange.extensions.signal.impl;

public class PvpRankWinSignal : Signal
{
}
