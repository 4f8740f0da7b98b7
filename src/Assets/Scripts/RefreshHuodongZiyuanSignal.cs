/*
 * StrangeIoC signal without arguments, used only to notify its listeners.
 */
using strange.extensions.signal.impl;

public class RefreshHuodongZiyuanSignal : Signal
{
}
