/*
 * StrangeIoC signal passing an ILifeBar callback together with an int.
 */
using System;
using strange.extensions.signal.impl;

public class FightHudLifeBarSignal : Signal<Action<FightHudView.ILifeBar>, int>
{
}
