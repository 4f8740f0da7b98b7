/*
 * Buys a shop entry by shopId and, on success, dispatches the player update, then shows one popup
 * per changed prop with its table name and simplified count.
 */
using ExitGames.Client.Photon;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using strange.extensions.context.api;
using System.Collections.Generic;

/// <summary>
/// 购买道具
/// </summary>
public class RequestBuyProp : MessageRequest
{
    public RequestBuyProp() : base()
    {
    }

    public void Request(int shopId)
    {
        // The shop id travels as a boxed int under value.
        Dictionary<byte, object> data = new Dictionary<byte, object>
        {
            { ParameterCode.value, shopId}
        };

        this.SetOperationRequest(Actor.server, OperationRequestCode.BuyProp, data);
    }

    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
    {
        if (returnCode != ReturnCode.Success)
        {
            return;
        }

        MsgPlayerUpdate player = ProtocolUtil.Deserialize<MsgPlayerUpdate>(param[ParameterCode.value]);
        GetInstance<PlayerUpdateSignal>().Dispatch(player);

        // There is no filter or break here, so an update touching three props raises three popups;
        // each dictId must exist in the DictProp table.
        for (int i = 0; i < player.propUpdateList.Count; i++)
        {
            DictProp dictProp = this.db.Get<DictProp>(player.propUpdateList[i].prop.dictId);

            this.ui.ShowWindowForce("PopupMessage",
                2,
                string.Format("{0}+{1}", dictProp.name, MathUtil.Simplify1000ToStr(player.propUpdateList[i].changedCount)), 
                "#FFE033", "#E74700");
        }
    }
}
