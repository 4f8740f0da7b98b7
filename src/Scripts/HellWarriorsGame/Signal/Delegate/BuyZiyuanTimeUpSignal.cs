/*
 * Signal carrying a MsgCountDownTimeUp and a List<int>, passed to listeners in that order.
 */
using HellWarriorsBase.Message;
using System.Collections.Generic;

public class BuyZiyuanTimeUpSignal : Signal<MsgCountDownTimeUp, List<int>>{}
