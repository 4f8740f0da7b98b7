/*
 * StrangeIoC signal carrying nothing; dispatching it simply calls its listeners.
 */
using strange.extensions.signal.impl;

public class UpdatePowerSignal : Signal
{
}
