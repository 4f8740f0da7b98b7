/*
 * StrangeIoC signal with no data, triggering registered listeners on Dispatch.
 */
using strange.extensions.signal.impl;

public class RefreshHuodongBaoxiangCountDownSignal : Signal
{
}
