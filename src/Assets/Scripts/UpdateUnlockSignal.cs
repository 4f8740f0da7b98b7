/*
 * StrangeIoC signal without payload whose only effect is running its listeners.
 */
using strange.extensions.signal.impl;

public class UpdateUnlockSignal : Signal
{
}
