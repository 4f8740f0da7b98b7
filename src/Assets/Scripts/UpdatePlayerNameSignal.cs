/*
 * StrangeIoC signal with no data, whose listeners run on Dispatch.
 */
using strange.extensions.signal.impl;

public class UpdatePlayerNameSignal : Signal
{
}
