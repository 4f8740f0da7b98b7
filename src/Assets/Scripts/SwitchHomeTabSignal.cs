/*
 * StrangeIoC signal passing one int value to listeners on Dispatch.
 */
using strange.extensions.signal.impl;

public class SwitchHomeTabSignal : Signal<int>
{
}
