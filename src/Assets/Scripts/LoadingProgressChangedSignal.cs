/*
 * StrangeIoC signal that delivers a single float value to listeners.
 */
using strange.extensions.signal.impl;

public class LoadingProgressChangedSignal : Signal<float>
{
}
