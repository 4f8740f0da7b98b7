/*
 * StrangeIoC signal carrying a single string argument to its listeners.
 */
using strange.extensions.signal.impl;
using HellWarriors.Data;
using HellWarriors.Enum;
using HellWarriorsBase.Message;

public class PopupMessageSignal : Signal<string>
{
}
