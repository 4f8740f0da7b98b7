/*
 * StrangeIoC signal with no payload; dispatching it runs all listeners.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class ZhenrongStateChangeSignal : Signal
{
}
