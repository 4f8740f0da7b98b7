/*
 * StrangeIoC signal with no data; listeners are run when dispatched.
 */
using strange.extensions.signal.impl;

public class RefreshYuanliZhaohuanCountDownSignal : Signal
{
}
