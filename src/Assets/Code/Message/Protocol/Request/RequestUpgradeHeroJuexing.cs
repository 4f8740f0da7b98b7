/*
 * Requests an awakening upgrade for one hero through OperationRequestCode.UpgradeHeroJuexing. On a
 * success code, signals fire only if MsgUpgradeHero.isSuccessed is true: first the player update,
 * then the first hero of heroUpdateList goes to UpgradeHeroJuexingSignal.
 */
using System.Collections.Generic;
using HellWarriorsBase.Message;
using UnityEngine;

public class RequestUpgradeHeroJuexing : MessageRequest {
    public RequestUpgradeHeroJuexing() : base() {

    }
    public void Request(long heroId) {
        Dictionary<byte, object> messageContent = new Dictionary<byte, object>();
        messageContent.Add((byte)2, heroId);
        // Key 3 is always false here, while the level request sends the caller's isMore flag in
        // the same slot.
        messageContent.Add((byte)3, false);
        SetOperationRequest(
            Actor.server,
            OperationRequestCode.UpgradeHeroJuexing,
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
        if (isSuccessed) {
            GetInstance<PlayerUpdateSignal>().Dispatch(playerUpdate);
            // Index 0 requires heroUpdateList to have at least one entry, or the indexer throws.
            GetInstance<UpgradeHeroJuexingSignal>().Dispatch(playerUpdate.heroUpdateList[0].hero);
        }
    }
}
