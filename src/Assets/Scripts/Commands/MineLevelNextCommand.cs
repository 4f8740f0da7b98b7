/*
 * A command holding ReleaseFightSignal whose Execute body is empty.
 */
using UnityEngine;

public class MineLevelNextCommand : BaseCommand
{
    [Inject]
    public ReleaseFightSignal releaseFightSignal { get; set; }

    public override void Execute()
    {
    }

}
