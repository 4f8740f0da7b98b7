/*
 * StrangeIoC signal without payload whose Dispatch calls every listener.
 */
using strange.extensions.signal.impl;

public class UpdateFirstPlayerLifeSignal : Signal
{
}
