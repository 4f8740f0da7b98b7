/*
 * StrangeIoC signal that hands a ConfirmBoxObject to every registered listener.
 */
using strange.extensions.signal.impl;

public class ConfirmBoxSignal : Signal<ConfirmBoxObject>
{

}
