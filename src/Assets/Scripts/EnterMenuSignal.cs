/*
 * StrangeIoC signal with no arguments, used only to notify its listeners.
 */
using strange.extensions.signal.impl;

public class EnterMenuSignal : Signal
{

}
