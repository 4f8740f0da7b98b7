/*
 * StrangeIoC signal with no payload; Dispatch invokes all its listeners.
 */
using strange.extensions.signal.impl;

public class PvpRankLostSignal : Signal
{
}
