/*
 * StrangeIoC signal passing a LoadingAsyncObject list and a completion Action.
 */
using System;
using System.Collections.Generic;
using strange.extensions.signal.impl;
using UnityEngine;

public class LoadingAsyncSignal : Signal<List<LoadingAsyncObject>, Action>
{
}
