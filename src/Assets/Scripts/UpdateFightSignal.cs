/*
 * StrangeIoC signal carrying no data; dispatch invokes all added listeners.
 */
using strange.extensions.signal.impl;

public class UpdateFightSignal : Signal
{
}
