/*
 * Processes a recharge result from the server: it reports the payment when the recharge id is
 * known, stores the per-tier counts on MsgPlayer, dispatches the player update and any MsgYueka
 * timers, then shows a success popup.
 */
using ExitGames.Client.Photon;
using HellWarriorsBase;
using HellWarriorsBase.Message;
using strange.extensions.context.api;
using strange.extensions.signal.impl;
using System.Collections.Generic;
using ProtoBuf;
using HellWarriors.Enum;

/// <summary>
/// 推送充值，有网络出错时可使用
/// </summary>
class PushRecharge : MessageRequest
{
    public PushRecharge()
        : base()
    {

    }

    protected override void GetOperationResponse(int eventCode, Dictionary<byte, object> param)
    {
        MsgRechrge msg = ProtocolUtil.Deserialize<MsgRechrge>(param[ParameterCode.value]);
        // Looks the id up in the cached MsgDictRecharge list; if nothing matches, reporting is
        // skipped but all later updates still run.
        var recharge = RechargeUtil.GetRecharge(dm.GetData<List<MsgDictRecharge>>(), msg.rechargeId);
        if (recharge != null)
        {
            UserManager.Instance.PaySuccess(msg.orderId, "CNY", recharge.rmb, recharge.propCount, recharge.name, 1, -1);
        }

        MsgPlayer player = dm.GetData<MsgPlayer>();
        // 各档位充值次数
        player.rechargeTimesArray = msg.rechargeTimesArray;

        GetInstance<UpdateRechargeSignal>().Dispatch();

        GetInstance<PlayerUpdateSignal>().Dispatch(msg.playerUpdate);

        if (msg.yueka != null)
        {
            MsgYueka yueka = msg.yueka;
            GetInstance<VipEndTimeUpSignal>().Dispatch(yueka.yuekaTimeUp, yueka.vipLevel);
            GetInstance<WuxianLevelTimeUpSignal>().Dispatch(yueka.wuxianLevelTimeUp);
            // The hero gen list comes from the cached player, not from the message.
            GetInstance<YuanliZhaohuanTimeUpSignal>().Dispatch(yueka.yuanlizhaohuanTimeUp, player.yuanliZhaohuanHeroGenList);
            MsgPvpRank pvp = dm.GetData<MsgPvpRank>();
            // The PVP timer is dispatched only once MsgPvpRank data has been cached.
            if (pvp != null)
            {
                GetInstance<PvpRankTimeUpSignal>().Dispatch(yueka.pvpRankTimpUp, pvp.duihuanHeroGenList);
            }
        }

        this.ui.ShowWindowForce("PopupMessage",
            2,
            LanguageUtil.GetText(EnumLanguageTextId.rechargeSuccessful),
            "#FFE033", "#E74700");
    }
}
