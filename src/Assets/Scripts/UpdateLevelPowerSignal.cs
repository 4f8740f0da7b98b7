/*
 * Argument-less StrangeIoC signal; each dispatch invokes all registered listeners.
 */
using strange.extensions.signal.impl;

public class UpdateLevelPowerSignal : Signal
{
}
