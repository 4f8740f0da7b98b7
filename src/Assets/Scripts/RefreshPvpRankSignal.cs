/*
 * StrangeIoC signal carrying no data; listeners run on every Dispatch.
 */
using strange.extensions.signal.impl;

public class RefreshPvpRankSignal : Signal
{
}
