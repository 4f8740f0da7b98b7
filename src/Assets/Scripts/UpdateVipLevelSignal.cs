/*
 * StrangeIoC signal carrying no data; Dispatch notifies all added listeners.
 */
using strange.extensions.signal.impl;

public class UpdateVipLevelSignal : Signal
{
}
