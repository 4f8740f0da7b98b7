/*
 * Payload-free StrangeIoC signal whose Dispatch invokes every registered listener.
 */
using strange.extensions.signal.impl;

public class ZhuanhuanSignal : Signal
{
}
