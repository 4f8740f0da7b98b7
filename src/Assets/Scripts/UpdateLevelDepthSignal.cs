/*
 * StrangeIoC signal with no payload; it only notifies its listeners.
 */
using strange.extensions.signal.impl;

public class UpdateLevelDepthSignal : Signal
{
}
