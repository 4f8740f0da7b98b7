/*
 * StrangeIoC signal without data; dispatching it just calls its listeners.
 */
using strange.extensions.signal.impl;

public class MineLevelNextSignal : Signal
{
}
