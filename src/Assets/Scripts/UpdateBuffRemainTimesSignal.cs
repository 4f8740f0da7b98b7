/*
 * StrangeIoC signal carrying a Dictionary with int keys and int values.
 */
using strange.extensions.signal.impl;
using System.Collections.Generic;

public class UpdateBuffRemainTimesSignal : Signal<Dictionary<int, int>>
{
}
