/*
 * StrangeIoC signal with no arguments, triggering every listener on Dispatch.
 */
using strange.extensions.signal.impl;

public class UpdateShowGonggaoSignal : Signal
{
}
