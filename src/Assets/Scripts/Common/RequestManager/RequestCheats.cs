/*
 * Sends a Cheats operation whose first parameter is a CheatsFilter id, plus a payload under value2
 * for some ids. The reply echoes the id, and GetOperationResponse switches on it to apply a prop
 * grant, reconnect after a reset, mark levels completed, or run the same recharge updates as
 * PushRecharge. An id that matches none of the four checks sends nothing.
 */
using ExitGames.Client.Photon;
using HellWarriorsBase;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using strange.extensions.context.api;
using System.Collections.Generic;
/// <summary>
/// 请求作弊
/// </summary>
class RequestCheats : MessageRequest
{
    public RequestCheats()
        : base()
    {

    }

    /// <summary>
    /// args depends on id: ADD_PROP expects a List&lt;MsgProp&gt; at args[0], ANSWER_QUESTION
    /// passes args[0] through unchanged, and the other ids ignore args.
    /// </summary>
    public void Request(int id, params object[] args)
    {

        Dictionary<byte, object> data = new Dictionary<byte, object>();
        data.Add(ParameterCode.value, id);
        // 发放道具
        if (id == CheatsFilter.ADD_PROP)
        {
            List<MsgProp> propList = (List<MsgProp>)args[0];
            // The prop list is protobuf-serialized before sending, unlike the ANSWER_QUESTION
            // value, which is added as is.
            data.Add(ParameterCode.value2, ProtocolUtil.Serialize(propList));

            SetOperationRequest(Actor.server, OperationRequestCode.Cheats, data);
        }
        //重置数据
        if (id == CheatsFilter.CLEAR_PLAYER)
        {
            SetOperationRequest(Actor.server, OperationRequestCode.Cheats, data);
        }
        //关卡通关
        if (id == CheatsFilter.PASS_LEVEL)
        {
            SetOperationRequest(Actor.server, OperationRequestCode.Cheats, data);
        }
        //充值
        if (id == CheatsFilter.ANSWER_QUESTION)
        {
            data.Add(ParameterCode.value2, args[0]);

            SetOperationRequest(Actor.server, OperationRequestCode.Cheats, data);
        }
    }

    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
    {
        if (returnCode != ReturnCode.Success)
        {
            return;
        }

        // The server echoes the cheat id under value so the response can pick its branch.
        int id = (int)param[ParameterCode.value];
        switch (id)
        {
            case CheatsFilter.ADD_PROP:
                {
                    MsgPlayerUpdate playerUpdate = ProtocolUtil.Deserialize<MsgPlayerUpdate>(param[ParameterCode.value2]);
                    
                    GetInstance<PlayerUpdateSignal>().Dispatch(playerUpdate);
                    break;
                }
            case CheatsFilter.CLEAR_PLAYER:
                {
                    // Uses the static BaseContext lookup and re-runs the server connection through
                    // ConnectServerSignal instead of applying a delta.
                    BaseContext.GetInstance<ConnectServerSignal>().Dispatch();
                    break;
                }
            case CheatsFilter.PASS_LEVEL:
                {
                    MsgMineLevelEnd msg = ProtocolUtil.Deserialize<MsgMineLevelEnd>(param[ParameterCode.value2]);
                    MsgPlayer player = dm.GetData<MsgPlayer>();
                    // Skipped when the reported level is already complete, so nothing below it is
                    // back-filled.
                    if (!player.completedPutongLevelList.Contains(msg.dictMineLevelId))
                    {
                        // Fills ids downward until one is already recorded: with 1 to 3 completed
                        // and level 6 reported, it adds 6, 5 and 4, then stops at 3.
                        for (int i = msg.dictMineLevelId; i > 0; i--)
                        {
                            if (player.completedPutongLevelList.Contains(i))
                            {
                                break;
                            }
                            player.completedPutongLevelList.Add(i);
                        }
                    }
                    // Applied whether or not any level was added.
                    player.maxGroupHeroCount = msg.maxGroupHeroCount;
                    // playerUpdate is optional on this branch, unlike the others.
                    if (msg.playerUpdate != null)
                    {
                        GetInstance<PlayerUpdateSignal>().Dispatch(msg.playerUpdate);
                    }
                    GetInstance<ZhenrongStateChangeSignal>().Dispatch();
                    break;
                }
            case CheatsFilter.ANSWER_QUESTION:
                {
                    // value2 holds a MsgRechrge, processed the way PushRecharge does except that
                    // no payment is reported to UserManager.
                    MsgRechrge msg = ProtocolUtil.Deserialize<MsgRechrge>(param[ParameterCode.value2]);
                    DictRecharge recharge = db.Get<DictRecharge>(msg.rechargeId);

                    MsgPlayer player = dm.GetData<MsgPlayer>();
                    // 各档位充值次数
                    player.rechargeTimesArray = msg.rechargeTimesArray;

                    GetInstance<UpdateRechargeSignal>().Dispatch();

                    GetInstance<PlayerUpdateSignal>().Dispatch(msg.playerUpdate);

                    // Timer signals fire only when the yueka bundle is present, and the PVP one
                    // only when MsgPvpRank is cached.
                    if (msg.yueka != null)
                    {
                        MsgYueka yueka = msg.yueka;
                        GetInstance<VipEndTimeUpSignal>().Dispatch(yueka.yuekaTimeUp, yueka.vipLevel);
                        GetInstance<WuxianLevelTimeUpSignal>().Dispatch(yueka.wuxianLevelTimeUp);
                        GetInstance<YuanliZhaohuanTimeUpSignal>().Dispatch(yueka.yuanlizhaohuanTimeUp, player.yuanliZhaohuanHeroGenList);
                        MsgPvpRank pvp = dm.GetData<MsgPvpRank>();
                        if (pvp != null)
                        {
                            GetInstance<PvpRankTimeUpSignal>().Dispatch(yueka.pvpRankTimpUp, pvp.duihuanHeroGenList);
                        }
                    }

                    this.ui.ShowWindowForce("PopupMessage",
                        2,
                        LanguageUtil.GetText(HellWarriors.Enum.EnumLanguageTextId.rechargeSuccessful),
                        "#FFE033", "#E74700");
                    break;
                }
        }
    }
}
