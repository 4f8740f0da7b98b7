/*
 * StrangeIoC signal with no payload; Dispatch calls each added listener.
 */
using strange.extensions.signal.impl;

public class RefreshPvpRankCdCountDownSignal : Signal
{
}
