/*
 * Decides what to show next from stored player data: an empty player name opens StoryStart,
 * followed by Xuanren when it ends; otherwise a mine level id above zero reopens that fight
 * through the FightTransition window and the FightMineLevel scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using HellWarriorsBase.Message;

public class CheckUnfinishedCommand : BaseCommand
{
    [Inject]
    public EnterMineLevelSignal EnterMineLevelSignal { get; set; }
    public override void Execute()
    {

        var player = dm.GetData<MsgPlayer>();
        if (string.IsNullOrEmpty(player.name))
        {
            ui.ShowWindow("StoryStart", new Action(OnStoryStartEnd));
            return;
        }
        var msgMineLevel = dm.GetData<MsgMineLevel>();
        if (msgMineLevel.dictMineLevelId > 0)
        {
            ui.BackupWindow();
            ui.ShowWindow("FightTransition", new Action(OnShown));
            return;
        }
    }

    private void OnStoryStartEnd()
    {
        ui.ShowWindow("Xuanren");
    }

    void OnShown()
    {
        // Assigned before LoadScene is called; when run it closes the backup, shows LevelFight,
        // dispatches the stored MsgMineLevel and removes the transition window.
        FightMineLevel.onFightBegin = () =>
        {
            ui.CloseBackupWindow();
            ui.ShowWindow("LevelFight");
            var msg = dm.GetData<MsgMineLevel>();
            this.EnterMineLevelSignal.Dispatch(msg);
            this.ui.CloseWindow("FightTransition");

        };
        SceneManager.LoadScene("FightMineLevel");

        // LevelEndCommand clears this flag again.
        var global = dm.GetData<GameGlobal>();
        global.isFighting = true;
    }
}
