/*
 * StrangeIoC signal that hands one MsgGameServer to every listener.
 */
using strange.extensions.signal.impl;
using GallaTra.Message;

public class SelectServerSignal : Signal<MsgGameServer>
{
}
