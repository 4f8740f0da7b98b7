/*
 * StrangeIoC signal delivering a single int value to its listeners.
 */
using strange.extensions.signal.impl;

public class UpdateHeianRemainTimesSignal : Signal<int>
{
}
