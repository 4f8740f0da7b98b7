/*
 * StrangeIoC signal carrying a MsgGameServer list and a list of ints.
 */
using strange.extensions.signal.impl;
using GallaTra.Message;
using System.Collections.Generic;

public class ServerStateChangedSignal : Signal<List<MsgGameServer>, List<int>>
{
}
