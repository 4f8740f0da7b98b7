/*
 * Signal that hands its listeners one MsgCountDownTimeUp argument per dispatch.
 */
using HellWarriorsBase.Message;

public class BuyMianbaoTimesRefreshTimeUpSignal : Signal<MsgCountDownTimeUp>{}
