/*
 * StrangeIoC signal that delivers a list of ints to each listener.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class UpdatePropsSignal : Signal<List<int>>
{
}
