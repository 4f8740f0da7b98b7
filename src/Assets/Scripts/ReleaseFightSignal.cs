/*
 * StrangeIoC signal with no payload; Dispatch invokes each listener in turn.
 */
using strange.extensions.signal.impl;

public class ReleaseFightSignal : Signal
{
}
