/*
 * StrangeIoC signal carrying nothing; listeners are invoked when it fires.
 */
using strange.extensions.signal.impl;

public class RefreshHuodongZiyuanCountDownSignal : Signal
{
}
