/*
 * Requests a level upgrade for one hero through operation 12, with the isMore flag at key 3. If
 * both the return code and MsgUpgradeHero.isSuccessed show success, it dispatches the player
 * update and then the first updated hero together with upgradeLevelCount.
 */
using System.Collections.Generic;
using HellWarriorsBase.Message;
using UnityEngine;

public class RequestUpgradeHeroLevel : MessageRequest {
    public RequestUpgradeHeroLevel() : base() {

    }
    public void Request(long heroId, bool isMore) {
        Dictionary<byte, object> messageContent = new Dictionary<byte, object>();
        messageContent.Add((byte)2, heroId);
        messageContent.Add((byte)3, isMore);
        SetOperationRequest(
            Actor.server,
            (byte)12,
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
        // The level count is passed through unchanged: if the server reports 3, listeners receive
        // the hero plus 3.
        int upgradeLevelCount = upgradeHero.upgradeLevelCount;
        if (isSuccessed) {
            GetInstance<PlayerUpdateSignal>().Dispatch(playerUpdate);
            // The first entry of heroUpdateList is used, so that list must not be empty.
            GetInstance<UpgradeHeroLevelSignal>().Dispatch(playerUpdate.heroUpdateList[0].hero, upgradeLevelCount);
        }
    }
}
