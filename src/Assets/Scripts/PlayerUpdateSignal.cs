/*
 * StrangeIoC signal that delivers one MsgPlayerUpdate to every listener.
 */
using HellWarriorsBase.Message;
using strange.extensions.signal.impl;

public class PlayerUpdateSignal : Signal<MsgPlayerUpdate>
{
}
