/*
 * Payload-free StrangeIoC signal whose Dispatch notifies every registered listener.
 */
using strange.extensions.signal.impl;

public class RefreshWuxianLevelSignal : Signal
{
}
