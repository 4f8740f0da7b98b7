/*
 * StrangeIoC signal with no payload; listeners run when it is dispatched.
 */
using strange.extensions.signal.impl;
using GallaTra.Message;

public class ConnectServerSignal : Signal
{
}
