/*
 * StrangeIoC signal delivering a single int argument to each listener.
 */
using strange.extensions.signal.impl;

public class RongheSignal : Signal<int>
{
}
