/*
 * Decodes a server message carrying an email refresh countdown under value and an email list under
 * value2, and dispatches both together through EmailRefreshTimeUpSignal; no return code is
 * checked.
 */
using HellWarriorsBase;
using HellWarriorsBase.Message;
using ExitGames.Client.Photon;
using System.Collections.Generic;
using strange.extensions.context.api;
using ProtoBuf;
using strange.extensions.signal.impl;

public class PushEmailRefresh : MessageRequest
{
    public PushEmailRefresh()
        : base()
    {

    }

    protected override void GetOperationResponse(int eventCode, Dictionary<byte, object> param)
    {
        MsgCountDownTimeUp timeUp = ProtocolUtil.Deserialize<MsgCountDownTimeUp>(param[ParameterCode.value]);
        List<MsgEmail> list = ProtocolUtil.Deserialize<List<MsgEmail>>(param[ParameterCode.value2]);
        GetInstance<EmailRefreshTimeUpSignal>().Dispatch(timeUp, list);
    }

}
