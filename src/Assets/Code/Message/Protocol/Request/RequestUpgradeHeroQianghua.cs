/*
 * Requests an enhancement for one hero through operation 13, sending the caller's addRate at key
 * 3. Unlike the level and awakening handlers, it dispatches both signals on any success code and
 * passes isSuccessed to the signal, so listeners see failed attempts too.
 */
using System.Collections.Generic;
using HellWarriorsBase.Message;
using UnityEngine;

public class RequestUpgradeHeroQianghua : MessageRequest {
    public RequestUpgradeHeroQianghua() : base() {

    }
    public void Request(long heroId, int addRate) {
        Dictionary<byte, object> messageContent = new Dictionary<byte, object>();
        messageContent.Add((byte)2, heroId);
        messageContent.Add((byte)3, addRate);
        SetOperationRequest(
            Actor.server,
            (byte)13,
            messageContent,
            true,
            false
        );
    }
    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param) {
        if (returnCode != ReturnCode.Success) {
            return;
        }
        MsgPlayer player = dm.GetData<MsgPlayer>();
        MsgUpgradeHero upgradeHero = ProtocolUtil.Deserialize<MsgUpgradeHero>(param[(byte)2]);
        MsgPlayerUpdate playerUpdate = ProtocolUtil.Deserialize<MsgPlayerUpdate>(param[(byte)3]);
        bool isSuccessed = upgradeHero.isSuccessed;
        GetInstance<PlayerUpdateSignal>().Dispatch(playerUpdate);
        // The first entry of heroUpdateList is read even when isSuccessed is false, so the server
        // must always include at least one hero.
        GetInstance<UpgradeHeroQianghuaSignal>().Dispatch(isSuccessed, playerUpdate.heroUpdateList[0].hero);
    }
}
