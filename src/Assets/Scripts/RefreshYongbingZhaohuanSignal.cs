/*
 * StrangeIoC signal carrying nothing, calling all listeners on each Dispatch.
 */
using strange.extensions.signal.impl;

public class RefreshYongbingZhaohuanSignal : Signal
{
}
