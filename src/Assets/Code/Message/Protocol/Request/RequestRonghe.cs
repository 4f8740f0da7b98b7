/*
 * Sends two hero ids to operation 24 under keys 2 and 3. On success it applies the returned player
 * update through PlayerUpdateSignal, then passes the int at key 3 to RongheSignal; failure codes
 * dispatch nothing.
 */
using System.Collections.Generic;
using HellWarriorsBase.Message;
using HellWarriors.Enum;
using GallaTra.Message;
using UnityEngine;

public class RequestRonghe : MessageRequest {
    public RequestRonghe() : base() {
    }
    public void Request(long firstHeroId, long secondHeroId) {
        Dictionary<byte, object> messageContent = new Dictionary<byte, object>();
        messageContent.Add((byte)2, firstHeroId);
        messageContent.Add((byte)3, secondHeroId);
        SetOperationRequest(
            Actor.server,
            (byte)24,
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
        // This is a direct unboxing cast, not a deserialization, so key 3 must hold a boxed int or
        // the cast throws.
        int gettedHeroGroupAdd =(int)param[(byte)3];
        MsgPlayer player = dm.GetData<MsgPlayer>();
        GetInstance<PlayerUpdateSignal>().Dispatch(msgPlayerUpdate);
        GetInstance<RongheSignal>().Dispatch(gettedHeroGroupAdd);
    }
}
