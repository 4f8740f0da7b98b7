/*
 * Builds both camps of a PVP rank fight and starts its playback. Init places the camps on the
 * spline symmetrically around its midpoint, shows all their roles, hands them to fightHit and
 * dispatches PvpFightSignal. OnFightEnd returns both camps to the wait animation before calling
 * the caller's callback, and Release stops playback and frees the camps and the spline path.
 */
using UnityEngine;
using HellWarriorsBase.Message;

public class FightPvpRankRole : BaseMono
{
    public Transform roleRoot;

    public FightSplineMove splinePath;
    public BaseSpline spline;
    public FightHit fightHit;

    private System.Action onFightEndCallback;
    public float fightDistance = 3;

    private FightRoleCamp playerCamp;
    private FightRoleCamp monsterCamp;

    public void Init(MsgPvpRankFight pvpFight, System.Action onFightEndCallback)
    {
        this.onFightEndCallback = onFightEndCallback;

        // With a spline length of 20 and fightDistance 3, the player front sits at 8.5 and the
        // monster front at 11.5.
        float centerDistance = spline.Length * 0.5f;
        var myUnits = pvpFight.myUnits;
        playerCamp = new FightRoleCamp(pvpFight.myName, myUnits, pvpFight.myFenglinhuoshanLevel, 1, roleRoot, false);
        // The player camp trails toward lower distances (isPosForward false), and the monster camp
        // toward higher ones.
        playerCamp.SetSpline(spline, false);
        playerCamp.SetSplinePosition(centerDistance - fightDistance * 0.5f, true);
        playerCamp.SetCampShow();

        var enemyUnits = pvpFight.enemyUnits;
        monsterCamp = new FightRoleCamp(pvpFight.enemyName, enemyUnits, pvpFight.enemyFenglinhuoshanLevel, 2, roleRoot, false);
        monsterCamp.SetSpline(spline, true);
        monsterCamp.SetSplinePosition(centerDistance + fightDistance * 0.5f, false);
        monsterCamp.SetCampShow();

        fightHit.CreateFo(playerCamp, monsterCamp);
        fightHit.Fight(splinePath, spline, pvpFight.fightProcess, null, OnFightEnd);

        this.GetInstance<PvpFightSignal>().Dispatch(playerCamp, monsterCamp);
    }

    private void OnFightEnd()
    {
        playerCamp.SetAnimation(RoleAnimation.wait);
        monsterCamp.SetAnimation(RoleAnimation.wait);
        if (onFightEndCallback != null)
        {
            onFightEndCallback();
        }
    }

    public void Release()
    {
        fightHit.Stop();
        // Camps are nulled after release so a repeated Release does not free them again.
        if (playerCamp != null)
        {
            playerCamp.Release();
            playerCamp = null;
        }
        if (monsterCamp != null)
        {
            monsterCamp.Release();
            monsterCamp = null;
        }
        splinePath.Release();
    }
}
