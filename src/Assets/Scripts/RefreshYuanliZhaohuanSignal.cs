/*
 * Argument-less StrangeIoC signal that just triggers its registered listeners.
 */
using strange.extensions.signal.impl;

public class RefreshYuanliZhaohuanSignal : Signal
{
}
