/*
 * StrangeIoC signal without payload; dispatching it simply invokes every listener.
 */
using strange.extensions.signal.impl;

public class EmailStateChangeSignal : Signal
{
}
