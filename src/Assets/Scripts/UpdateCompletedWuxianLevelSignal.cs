/*
 * Payload-free StrangeIoC signal, used only to trigger listeners when fired.
 */
using strange.extensions.signal.impl;

public class UpdateCompletedWuxianLevelSignal : Signal
{
}
