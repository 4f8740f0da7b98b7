/*
 * Client operation for BuyJinbi: it sends an empty parameter set and overrides
 * GetOperationResponse so that, on success, it applies the returned player update, forwards the
 * new purchase-count refresh timer, and pops a message showing how much JINBI_ID was added.
 */
using ExitGames.Client.Photon;
using HellWarriorsBase.Message;
using strange.extensions.context.api;
using System.Collections.Generic;

/// <summary>
/// 购买金币
/// </summary>
public class RequestBuyJinbi : MessageRequest
{
    public RequestBuyJinbi() : base()
    {
    }

    public void Request()
    {
        Dictionary<byte, object> data = new Dictionary<byte, object>();

        this.SetOperationRequest(Actor.server, OperationRequestCode.BuyJinbi, data);
    }

    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
    {
        if (returnCode != ReturnCode.Success)
        {
            return;
        }

        // The value key holds the player delta and value2 holds the refresh timer; both must be
        // present or the dictionary indexer throws.
        MsgPlayerUpdate player = ProtocolUtil.Deserialize<MsgPlayerUpdate>(param[ParameterCode.value]);
        MsgCountDownTimeUp refreshTimeUp = ProtocolUtil.Deserialize<MsgCountDownTimeUp>(param[ParameterCode.value2]);

        GetInstance<PlayerUpdateSignal>().Dispatch(player);
        GetInstance<BuyJinbiTimesRefreshTimeUpSignal>().Dispatch(refreshTimeUp);

        // Stops at the first entry whose prop is JINBI_ID, so at most one popup appears; other
        // props in the update are not announced.
        for (int i = 0; i < player.propUpdateList.Count; i++)
        {
            if (player.propUpdateList[i].prop.dictId == HellWarriors.Enum.EnumProp.JINBI_ID) // 金币增加了
            {
                HellWarriorsBase.Table.DictProp dictProp = db.Get<HellWarriorsBase.Table.DictProp>(HellWarriors.Enum.EnumProp.JINBI_ID);

                this.ui.ShowWindowForce("PopupMessage",
                    2,
                    string.Format("{0}+{1}", dictProp.name, MathUtil.Simplify1000ToStr(player.propUpdateList[i].changedCount)),
                    "#FFE033", "#E74700");
                break;
            }
        }
    }
}
