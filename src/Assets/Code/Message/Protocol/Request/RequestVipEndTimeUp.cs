/*
 * Fetches the VIP end timer through operation 37 with an empty payload. On success it passes the
 * countdown from key 2 and the int from key 3 to VipEndTimeUpSignal.
 */
using System.Collections.Generic;
using HellWarriorsBase.Message;
using GallaTra.Message;
using UnityEngine;
public class RequestVipEndTimeUp  : MessageRequest
{
    public RequestVipEndTimeUp() : base() {
        
    }
    public void Request() {
        Dictionary<byte, object> messageContent = new Dictionary<byte, object>();
        SetOperationRequest(
            Actor.server,
            (byte)37,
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
        // A direct unboxing cast, so key 3 must hold a boxed int.
        int vipLevelUpProgressZuanshi =(int)param[(byte)3];     
        GetInstance<VipEndTimeUpSignal>().Dispatch(cdTimeUp,vipLevelUpProgressZuanshi);
    }
}
