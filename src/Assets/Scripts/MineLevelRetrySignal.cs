/*
 * Payload-free StrangeIoC signal whose Dispatch runs every added listener.
 */
using strange.extensions.signal.impl;

public class MineLevelRetrySignal : Signal
{
}
