/*
 * StrangeIoC signal that hands a MessageBoxObject to each registered listener.
 */
using strange.extensions.signal.impl;

public class MessageBoxSignal : Signal<MessageBoxObject>
{

}
