/*
 * StrangeIoC signal that passes one int argument on each Dispatch.
 */
using strange.extensions.signal.impl;

public class UpdateHuobaRemainTimesSignal : Signal<int>
{
}
