/*
 * Payload-free StrangeIoC signal; listeners are invoked whenever it is dispatched.
 */
using strange.extensions.signal.impl;

public class UpdatePvpRankSignal : Signal
{
}
