/*
 * Adds an empty Init to FightRoleDeadCamera for the PVP rank scene.
 */
using UnityEngine;
using HellWarriorsBase.Message;

public class FightPvpRankCamera : FightRoleDeadCamera
{
    public void Init()
    {
    }
}
