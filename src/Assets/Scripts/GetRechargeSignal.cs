/*
 * StrangeIoC signal with no payload, notifying listeners when it is dispatched.
 */
using strange.extensions.signal.impl;

public class GetRechargeSignal : Signal
{
}
