/*
 * Payload-free StrangeIoC signal; each dispatch runs every listener once.
 */
using strange.extensions.signal.impl;

public class RefreshHuodongBaoxiangSignal : Signal
{
}
