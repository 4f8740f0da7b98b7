/*
 * Leaves a fight: closes every shown window except the backup, dispatches ReleaseFightSignal, then
 * shows the backup window again.
 */
using UnityEngine;

public class FightBackCommand : BaseCommand
{
    [Inject]
    public ReleaseFightSignal releaseFightSignal { get; set; }

    public override void Execute()
    {
        OnFightBack();
    }
    private void OnFightBack()
    {
        ui.CloseAllShowWindowExceptBackup();
        releaseFightSignal.Dispatch();
        ui.ShowBackupWindow();
    }
}
