/*
 * Applies a mine level result to player data: the level type picks the putong or wuxian update, a
 * win records the completed level and dispatches its signals, and a non-null playerUpdate is
 * forwarded through PlayerUpdateSignal. GameGlobal.isFighting is cleared afterwards for any level
 * type.
 */
using UnityEngine;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;

/// <summary>
/// 挖矿关卡结束
/// </summary>
public class LevelEndCommand : BaseCommand
{
    [Inject]
    public int levelType { get; set; }

    [Inject]
    public bool isWin { get; set; }

    [Inject]
    public MsgMineLevelEnd endInfo { get; set; }

    [Inject]
    public UpdateCompletedPutongLevelSignal UpdateCompletedPutongLevelSignal { get; set; }

    [Inject]
    public UpdateCompletedWuxianLevelSignal UpdateCompletedWuxianLevelSignal { get; set; }

    [Inject]
    public PlayerUpdateSignal PlayerUpdateSignal { get; set; }

    [Inject]
    public ZhenrongStateChangeSignal ZhenrongStateChangeSignal { get; set; }

    public override void Execute()
    {
        // levelType is an int cast to EnumGameLevelType; a value matching neither case skips both
        // updates but still resets isFighting.
        switch ((EnumGameLevelType)levelType)
        {
            case EnumGameLevelType.putong:
                PutongLevelEndUpdate();
                break;
            case EnumGameLevelType.wuxian:
                WuxianLevelEndUpdate();
                break;
        }
        var global = dm.GetData<GameGlobal>();
        global.isFighting = false;
    }

    //挖矿结束数据更新
    public void PutongLevelEndUpdate()
    {
        var player = dm.GetData<MsgPlayer>();
        if (isWin)
        {
            PlayerUtil.UpdateCompletedPutongLevel(player, endInfo.dictMineLevelId);
            // Only putong wins copy maxGroupHeroCount from the result, followed by
            // ZhenrongStateChangeSignal.
            player.maxGroupHeroCount = endInfo.maxGroupHeroCount;
            UpdateCompletedPutongLevelSignal.Dispatch();
            ZhenrongStateChangeSignal.Dispatch();
        }
        // Forwarded on wins and losses alike.
        if (endInfo.playerUpdate != null)
        {
            PlayerUpdateSignal.Dispatch(endInfo.playerUpdate);
        }
    }
    //挖矿结束数据更新
    public void WuxianLevelEndUpdate()
    {
        var player = dm.GetData<MsgPlayer>();
        if (isWin)
        {
            // Wuxian progress is stored by the table row's wuxianLevelId, so the DictMineLevel
            // entry for the result's level is looked up first.
            var table = db.Get<DictMineLevel>(endInfo.dictMineLevelId);
            PlayerUtil.UpdateCompletedWuxianLevel(player,table.wuxianLevelId);
            UpdateCompletedWuxianLevelSignal.Dispatch();
        }
        if (endInfo.playerUpdate!=null)
        {
            PlayerUpdateSignal.Dispatch(endInfo.playerUpdate);
        }
    }
}
