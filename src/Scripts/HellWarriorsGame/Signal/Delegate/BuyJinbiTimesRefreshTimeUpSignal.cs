/*
 * Signal whose listeners receive one MsgCountDownTimeUp argument on each dispatch.
 */
using HellWarriorsBase.Message;

public class BuyJinbiTimesRefreshTimeUpSignal : Signal<MsgCountDownTimeUp>{}
