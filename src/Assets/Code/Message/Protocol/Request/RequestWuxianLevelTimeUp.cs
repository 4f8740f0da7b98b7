/*
 * Fetches the Wuxian level timer through operation 15 with an empty payload and, on success, sends
 * the countdown deserialized from key 2 to WuxianLevelTimeUpSignal.
 */
using System.Collections.Generic;
using HellWarriorsBase.Message;
using UnityEngine;

public class RequestWuxianLevelTimeUp  : MessageRequest
{
    public RequestWuxianLevelTimeUp() : base() {
        
    }

    public void Request() {
        Dictionary<byte, object> messageContent = new Dictionary<byte, object>();
        SetOperationRequest(
            Actor.server,
            (byte)15,
            messageContent,
            true,
            false
        );
    }

    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param) {
        if (returnCode != ReturnCode.Success) {
            return;
        }
        MsgCountDownTimeUp cdTimeUp = ProtocolUtil.Deserialize<MsgCountDownTimeUp>(param[(byte)2]);
        GetInstance<WuxianLevelTimeUpSignal>().Dispatch(cdTimeUp);
    }
}
