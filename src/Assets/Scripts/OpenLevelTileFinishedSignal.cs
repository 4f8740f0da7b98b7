/*
 * StrangeIoC signal with no arguments, used purely to notify listeners.
 */
using strange.extensions.signal.impl;

public class OpenLevelTileFinishedSignal : Signal
{
}
