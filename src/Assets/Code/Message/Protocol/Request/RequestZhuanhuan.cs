/*
 * Sends two hero ids to operation 22 under keys 2 and 3. On success it applies the player update
 * from key 2 through PlayerUpdateSignal, then raises ZhuanhuanSignal with no arguments; failure
 * codes dispatch nothing.
 */
using System.Collections.Generic;
using HellWarriorsBase.Message;
using GallaTra.Message;
using UnityEngine;

public class RequestZhuanhuan  : MessageRequest
{
    public RequestZhuanhuan() : base() {

    }
    public void Request(long firstHeroId,long secondHeroId) {
        Dictionary<byte, object> messageContent = new Dictionary<byte, object>();
        messageContent.Add((byte)2, firstHeroId);
        messageContent.Add((byte)3, secondHeroId);
        SetOperationRequest(
            Actor.server,
            (byte)22,
            messageContent,
            true,
            false
        );
    }
    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param) {
        if (returnCode != ReturnCode.Success) {
            return;
        }
        MsgPlayerUpdate msgPlayerUpdate = ProtocolUtil.Deserialize<MsgPlayerUpdate>(param[(byte)2]);
        GetInstance<PlayerUpdateSignal>().Dispatch(msgPlayerUpdate);
        GetInstance<ZhuanhuanSignal>().Dispatch();
    }
}
