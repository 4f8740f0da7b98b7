/*
 * Argument-less StrangeIoC signal; every listener is invoked on Dispatch.
 */
using strange.extensions.signal.impl;

public class JieguSignal : Signal
{
}
