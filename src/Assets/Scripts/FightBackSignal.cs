/*
 * Payload-free StrangeIoC signal; Dispatch invokes all added listeners in turn.
 */
using strange.extensions.signal.impl;

public class FightBackSignal : Signal
{
}
