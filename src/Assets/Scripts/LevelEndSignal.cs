/*
 * StrangeIoC signal carrying an int, a bool and a MsgMineLevelEnd.
 */
using strange.extensions.signal.impl;
using HellWarriorsBase.Message;

public class LevelEndSignal : Signal<int, bool, MsgMineLevelEnd>
{
}
