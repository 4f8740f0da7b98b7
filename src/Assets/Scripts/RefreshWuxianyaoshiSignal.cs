/*
 * StrangeIoC signal without payload; it only invokes its listeners.
 */
using strange.extensions.signal.impl;

public class RefreshWuxianyaoshiSignal : Signal
{
}
