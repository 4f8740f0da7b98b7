/*
 * StrangeIoC signal whose listeners receive a single bool on each Dispatch.
 */
using strange.extensions.signal.impl;

public class ChangeHomeTabStateSignal : Signal<bool>
{
}
