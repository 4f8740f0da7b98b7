/*
 * StrangeIoC signal with no arguments, firing its listeners when dispatched.
 */
using strange.extensions.signal.impl;

public class RefreshWuxianLevelCountDownSignal : Signal
{
}
