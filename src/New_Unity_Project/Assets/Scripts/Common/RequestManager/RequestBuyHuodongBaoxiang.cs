/*
 * Buys the Huodong baoxiang with the given id; on success it dispatches the player update,
 * replaces the cached remaining-buy array and signals a refresh, opens ZhaohuanYongbing for new
 * heroes, and shows an optional server text.
 */
using ExitGames.Client.Photon;
using HellWarriorsBase;
using HellWarriorsBase.Message;
using strange.extensions.context.api;
using System.Collections.Generic;

/// <summary>
/// 购买活动宝箱
/// </summary>
public class RequestBuyHuodongBaoxiang : MessageRequest
{
    public RequestBuyHuodongBaoxiang() : base()
    {
    }

    public void Request(int baoxiangId)
    {
        Dictionary<byte, object> data = new Dictionary<byte, object>();
        data.Add(ParameterCode.value, baoxiangId);

        this.SetOperationRequest(Actor.server, OperationRequestCode.BuyHuodongBaoxiang, data);
    }

    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
    {
        if (returnCode != ReturnCode.Success)
        {
            return;
        }

        MsgPlayerUpdate player = ProtocolUtil.Deserialize<MsgPlayerUpdate>(param[ParameterCode.value]);
        GetInstance<PlayerUpdateSignal>().Dispatch(player);

        // value2 arrives as protobuf bytes and is decoded into an int array.
        int[] buyBaoxiangRemainTimesArray = ProtocolUtil.Deserialize<int[]>(param[ParameterCode.value2]);
        MsgHuodong huodong = dm.GetData<MsgHuodong>();
        // The whole array replaces the cached one before the signal fires, so listeners read the
        // new counts.
        huodong.buyBaoxiangRemainTimesArray = buyBaoxiangRemainTimesArray;
        GetInstance<RefreshHuodongBaoxiangSignal>().Dispatch();

        if (player.heroUpdateList != null && player.heroUpdateList.Count > 0)
        {
            this.ui.ShowWindow("ZhaohuanYongbing", player.heroUpdateList);
        }

        // value3 is optional; when sent, it is a protobuf-encoded int text id shown as a popup.
        if (param.ContainsKey(ParameterCode.value3) == true)
        {
            int languageTextId = ProtocolUtil.Deserialize<int>(param[ParameterCode.value3]);
            this.ui.ShowWindowForce("PopupMessage",
                1,
                LanguageUtil.GetText((HellWarriors.Enum.EnumLanguageTextId)languageTextId));
        }
    }
}
