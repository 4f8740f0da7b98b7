/*
 * StrangeIoC signal with no arguments; its listeners run on Dispatch.
 */
using strange.extensions.signal.impl;

public class UpdateCompletedPutongLevelSignal : Signal
{
}
