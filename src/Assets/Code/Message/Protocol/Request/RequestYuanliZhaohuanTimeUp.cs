/*
 * Fetches the summon timer through operation 28 with an empty payload. On success it deserializes
 * the countdown from key 2 and the summon hero gen id list from key 3 and passes both to
 * YuanliZhaohuanTimeUpSignal, the signal the summon response also raises.
 */
using System.Collections.Generic;
using HellWarriorsBase.Message;
using GallaTra.Message;
using UnityEngine;
public class RequestYuanliZhaohuanTimeUp  : MessageRequest
{
    public RequestYuanliZhaohuanTimeUp() : base() {
        
    }

    public void Request() {
        Dictionary<byte, object> messageContent = new Dictionary<byte, object>();
        SetOperationRequest(
            Actor.server,
            (byte)28,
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
        List<int> zhaohuanHeroGenList =ProtocolUtil.Deserialize<List<int>>(param[(byte)3]);
        GetInstance<YuanliZhaohuanTimeUpSignal>().Dispatch(cdTimeUp,zhaohuanHeroGenList);
    }
}
