/*
 * Restarts the current mine level: releases the running fight, then requests a new mine level with
 * the dictMineLevelId still held in MsgMineLevel.
 */
using UnityEngine;
using HellWarriorsBase.Message;
/// <summary>
/// 挖矿重来
/// </summary>
public class MineLevelRetryCommand : BaseCommand
{
    [Inject]
    public ReleaseFightSignal releaseFightSignal { get; set; }

    public override void Execute()
    {
        releaseFightSignal.Dispatch();
        var msg = dm.GetData<MsgMineLevel>();
        var request = new RequestCreateMineLevel();
        request.Request(msg.dictMineLevelId);
    }
}
