/*
 * Argument-less StrangeIoC signal that invokes each registered listener when fired.
 */
using strange.extensions.signal.impl;

public class UpdateZhenrongSignal : Signal
{
}
