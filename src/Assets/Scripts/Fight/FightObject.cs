/*
 * Plays a fight process supplied as message data between two FightRoleCamp sides, as a loop of
 * rounds driven by spline moves and delays. Fight applies the opening group, then takes hit groups
 * one at a time. For each group, both camps approach each other and the clash applies the group's
 * actions, buffs and unit deletions. After fightHit.hitDelay each camp is knocked back, and the
 * end of that knockback starts the next approach. Per-clash results live in shared fields (skill
 * flags, hurt totals, dead flags, attack types) that each clash resets and the knockback step
 * reads, and the loop ends through FightEnd when the group list runs out.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DarkTonic.MasterAudio;
using HellWarriorsBase;
using HellWarriorsBase.Table;
using HellWarriorsBase.Message;
using HellWarriors.Enum;

public class FightObject
{
    private FightSplineMove splineMove;
    private BaseSpline spline;
    private float firstBackMinDistance;
    private float SecondBackMaxDistance;
    /// <summary>
    /// Called with true and the clash point after each clash; it may be null, which is checked
    /// before the call.
    /// </summary>
    private System.Action<bool, Vector3> onSetCameraPosition;

    private FightHit fightHit;
    private FightRoleCamp playerCamp;
    private FightRoleCamp monsterCamp;
    /// <summary>
    /// Guards FightEnd so its callback and signal fire once per fight; Fight resets it before the
    /// first round.
    /// </summary>
    private bool fightEnd;

    public FightObject(FightHit fightHit, FightRoleCamp playerCamp, FightRoleCamp monsterCamp)
    {
        this.fightHit = fightHit;
        this.playerCamp = playerCamp;
        this.monsterCamp = monsterCamp;
    }
    /// <summary>
    /// Only the first call acts: it sets fightEnd, runs the caller's callback, then dispatches
    /// fightEndSignal. Later calls do nothing until Fight resets the flag.
    /// </summary>
    public void FightEnd()
    {
        if (!fightEnd)
        {
            fightEnd = true;
            if (onFightEndCallback != null)
            {
                onFightEndCallback();
            }
            fightHit.fightEndSignal.Dispatch();
        }
    }

    /// <summary>
    /// Remaining hit groups, consumed from the front by SetNextCurHitGroup; this is the process's
    /// own list object, so popping also shortens process.hitRoundActionGroups.
    /// </summary>
    private List<MsgFightActionGroup> fightHitGroupList;
    private System.Action onFightEndCallback;

    /// <summary>
    /// The spline, distances and camera callback are stored first because every later move and
    /// clash reads them from these fields.
    /// </summary>
    public void Fight(
        FightSplineMove splineMove,
        BaseSpline spline,
        float firstBackMinDistance, float SecondBackMaxDistance,
        MsgFightProcess process,
        System.Action<bool, Vector3> onSetCameraPosition, System.Action onFightEndCallback)
    {
        this.splineMove = splineMove;
        this.spline = spline;
        this.firstBackMinDistance = firstBackMinDistance;
        this.SecondBackMaxDistance = SecondBackMaxDistance;
        this.onSetCameraPosition = onSetCameraPosition;
        playerCamp.SetAnimation(RoleAnimation.attack);
        monsterCamp.SetAnimation(RoleAnimation.attack);

        Debug.Log("------------------------------Fight Begin----------------------------------");
        // The opening group only gets its after-clash actions, buffs and deletions applied;
        // results land in the shared per-clash fields, which OnHitComeEnd resets at the first
        // clash.
        FightAfterClashActionGroup(process.kaizhanActionGroup, ref firstCampHurt, ref secondCampHurt, ref isFirstHaveSkill, ref isSecondHaveSkill, ref isFirstDead, ref isSecondDead, ref firstAttackType, ref secondAttackType);
        fightHitGroupList = process.hitRoundActionGroups;
        // The callback and the fightEnd flag are set before the first pop because an empty hit
        // list ends the fight inside SetNextCurHitGroup, and a stale true flag would suppress that
        // end and leave curHitGroup null.
        this.onFightEndCallback = onFightEndCallback;

        fightEnd = false;
        SetNextCurHitGroup();
        // Both approaches start together and share OnHitCompleteCheckEnd as their completion.
        if (curHitGroup != null)
        {
            SetPlayerCampHit();
            SetMonsterCampHit();
        }
    }

    public void Stop()
    {
        splineMove.Clear();
    }

    /// <summary>
    /// Moves a camp's front along the spline from its current distance to toDis on the back curve,
    /// repositioning the whole camp each step; when skip is set or the camp has no roles it calls
    /// hitEndCallback at once so the round still advances.
    /// </summary>
    private void HitBackProcess(FightRoleCamp camp, float toDis, float curveDis, AnimationCurve curve, float curveSpeed, bool isForward, bool skip, System.Action hitEndCallback)
    {
        if (skip || camp.CampCurCount == 0)
        {
            if (hitEndCallback != null)
            {
                hitEndCallback();
            }
            return;
        }
        splineMove.Add(spline, camp.SplineDistance, toDis, curveDis, curve, curveSpeed,
            (distance) =>
            {
                camp.UpdateSplinePosition(distance, isForward);
            },
            hitEndCallback);
    }

    /// <summary>
    /// Moves a camp toward toCamp until they are space apart on the come curve; an empty camp
    /// completes immediately so the clash check is not left waiting on it.
    /// </summary>
    private void HitComeProcess(FightRoleCamp camp, FightRoleCamp toCamp, float space, float curveDis, AnimationCurve curve, float curveSpeed, bool isForward, System.Action hitEndCallback)
    {
        if (camp.CampCurCount == 0)
        {
            if (hitEndCallback != null)
            {
                hitEndCallback();
            }
            return;
        }
        splineMove.Add(spline, camp.SplineDistance, toCamp, space, curveDis, curve, curveSpeed,
            (distance) =>
            {
                camp.UpdateSplinePosition(distance, isForward);
            },
            hitEndCallback);
    }

    /// <summary>
    /// Group being played; null means no further round should start.
    /// </summary>
    private MsgFightActionGroup curHitGroup;
    /// <summary>
    /// Set once the clash for curHitGroup has begun, so a second completion callback for the same
    /// round is ignored.
    /// </summary>
    private bool hitComeEnded;

    /// <summary>
    /// Pops the next group and announces its fightRounds. curHitGroup and hitComeEnded are cleared
    /// first so every early return leaves no group to play.
    /// </summary>
    private void SetNextCurHitGroup()
    {
        curHitGroup = null;
        hitComeEnded = false;
        // The empty check comes before the fightEnd check so running out always routes through
        // FightEnd, which ignores repeat calls.
        if (fightHitGroupList.Count == 0)
        {
            FightEnd();
            return;
        }
        if (fightEnd) return;
        curHitGroup = fightHitGroupList[0];
        fightHitGroupList.RemoveAt(0);
        Debug.Log("Fight Round = " + curHitGroup.fightRounds + ", Hit Round = " + curHitGroup.hitRounds + " -----------------------------------");
        fightHit.fightRoundSignal.Dispatch(curHitGroup.fightRounds);
    }

    /// <summary>
    /// Starts the player camp's approach unless IsBeixuanyun is true for it. If both camps report
    /// IsBeixuanyun nothing moves, so a zero delay schedules the check instead; if only the player
    /// does, the monster's approach completion drives the check.
    /// </summary>
    private void SetPlayerCampHit()
    {
        if (!playerCamp.IsBeixuanyun())
        {
            HitComeProcess(playerCamp, monsterCamp, fightHit.fightHitDistance, fightHit.comeCurveDistance, fightHit.comeCurve, fightHit.comeCurveSpeed, true, OnHitCompleteCheckEnd);
        }
        else if (monsterCamp.IsBeixuanyun())
        {
            CoroutineManager.Delay(0f, OnHitCompleteCheckEnd);
        }
    }

    /// <summary>
    /// Mirrors SetPlayerCampHit for the monster camp, moving with isForward false. When both camps
    /// report IsBeixuanyun, each side schedules a check and hitComeEnded keeps only one.
    /// </summary>
    private void SetMonsterCampHit()
    {      
        // 第二队伍
        if (!monsterCamp.IsBeixuanyun())
        {
            HitComeProcess(monsterCamp, playerCamp, fightHit.fightHitDistance, fightHit.comeCurveDistance, fightHit.comeCurve, fightHit.comeCurveSpeed, false, OnHitCompleteCheckEnd);
        }
        else if (playerCamp.IsBeixuanyun())
        {
            CoroutineManager.Delay(0f, OnHitCompleteCheckEnd);
        }
    }

    /// <summary>
    /// Runs the clash only when splineMove reports no active moves and this round's clash has not
    /// started. The clash point is the midpoint of both fronts: a player at 10 and a monster at 14
    /// give 12.
    /// </summary>
    private void OnHitCompleteCheckEnd()
    {
        if (splineMove.SplineMovesCount > 0) return;
        if (hitComeEnded) return;
        hitComeEnded = true;
        float centerDistance = (playerCamp.SplineDistance + monsterCamp.SplineDistance) * 0.5f;
        OnHitComeEnd(centerDistance);
    }

    /// <summary>
    /// Per-clash results filled through ref by the action methods: skill flags pick the hit effect,
    /// attack types pick each knockback distance, and dead flags skip a knockback.
    /// </summary>
    private bool isFirstHaveSkill;
    private bool isSecondHaveSkill;
    private int firstCampHurt = 0;
    private int secondCampHurt = 0;
    private bool isFirstDead = false;
    private bool isSecondDead = false;
    private int firstAttackType = 0;
    private int secondAttackType = 0;

    /// <summary>
    /// Resets the per-clash fields, runs OnHit on both camps, then applies the before-clash actions
    /// followed by the after-clash actions, buffs and deletions, so the flags cover the whole group
    /// when the effect is chosen.
    /// </summary>
    private void OnHitComeEnd(float centerDistance)
    {
        isFirstHaveSkill = false;
        isSecondHaveSkill = false;
        firstCampHurt = 0;
        secondCampHurt = 0;
        isFirstDead = false;
        isSecondDead = false;
        firstAttackType = 0;
        secondAttackType = 0;

        playerCamp.OnHit();
        monsterCamp.OnHit();
        
        FightBeforeClashActionGroup(curHitGroup, ref firstCampHurt, ref secondCampHurt, ref isFirstHaveSkill, ref isSecondHaveSkill, ref firstAttackType, ref secondAttackType);
        FightAfterClashActionGroup(curHitGroup, ref firstCampHurt, ref secondCampHurt, ref isFirstHaveSkill, ref isSecondHaveSkill, ref isFirstDead, ref isSecondDead, ref firstAttackType, ref secondAttackType);

        Vector3 point = spline.GetPosition(centerDistance);
        AddHitEffect(point, curHitGroup, isFirstHaveSkill, isSecondHaveSkill);

        MasterAudio.PlaySound("sound_battle_hit");

        if (onSetCameraPosition != null) onSetCameraPosition(true, point);

        // The knockback and the next round wait fightHit.hitDelay through CoroutineManager.
        CoroutineManager.Delay(fightHit.hitDelay, OnHitDelayEnd);
    }

    /// <summary>
    /// Pops the next group first; if none is left, the fight has ended and both camps stay where
    /// they clashed.
    /// </summary>
    private void OnHitDelayEnd()
    {
        // SetNextCurHitGroup
        SetNextCurHitGroup();
        if (curHitGroup != null)
        {
            // Each camp's knockback uses the opposing camp's attack type: the player moves toward
            // lower spline distance by a range picked from secondAttackType, and the monster
            // toward higher by firstAttackType. The player is not moved when isSecondDead is set,
            // nor the monster when isFirstDead is set. Each completion starts that camp's next
            // approach.
            float distance = GetBackDistance(secondAttackType);
            HitBackProcess(playerCamp, playerCamp.SplineDistance - distance, distance, fightHit.backCurve, fightHit.backCurveSpeed, true, isSecondDead, SetPlayerCampHit);
            distance = GetBackDistance(firstAttackType);
            HitBackProcess(monsterCamp, monsterCamp.SplineDistance + distance, distance, fightHit.backCurve, fightHit.backCurveSpeed, false, isFirstDead, SetMonsterCampHit);
        }
    }

    /// <summary>
    /// Picks a random distance between the two entries of the table for the attack type, and any
    /// unmatched value uses otherBackDis. With hitBackDis {1, 2}, EnumAttackType.hit yields a value
    /// from 1 to 2.
    /// </summary>
    private float GetBackDistance(int attackType)
    {
        float distance = 0;
        switch ((EnumAttackType)attackType)
        {
            case EnumAttackType.hit:
                distance = Random.Range(fightHit.hitBackDis[0], fightHit.hitBackDis[1]);
                break;
            case EnumAttackType.zhenshang:
                distance = Random.Range(fightHit.zhenshiBackDis[0], fightHit.zhenshiBackDis[1]);
                break;
            case EnumAttackType.baoshang:
                distance = Random.Range(fightHit.baojiBackDis[0], fightHit.baojiBackDis[1]);
                break;
            case EnumAttackType.pushang:
                distance = Random.Range(fightHit.pugongBackDis[0], fightHit.pugongBackDis[1]);
                break;
            default:
                distance = Random.Range(fightHit.otherBackDis[0], fightHit.otherBackDis[1]);
                break;
        }
        return distance;
    }

    /// <summary>
    /// Spawns one pooled effect at pos: tx_hit_true when both sides used a skill, tx_hit_crit when
    /// exactly one did, tx_hit_normal otherwise.
    /// </summary>
    public void AddHitEffect(Vector3 pos, MsgFightActionGroup hitGroup, bool firstHaveSkill, bool secondHaveSkill)
    {
        if (firstHaveSkill && secondHaveSkill == true)
        {
            PoolUtil.SpawnTransform("effect", "tx_hit_true", pos, Quaternion.identity);
        }
        else if(firstHaveSkill || secondHaveSkill)
        {
            PoolUtil.SpawnTransform("effect", "tx_hit_crit", pos, Quaternion.identity);
        }
        else
        {
            PoolUtil.SpawnTransform("effect", "tx_hit_normal", pos, Quaternion.identity);
        }
    }

    /// <summary>
    /// Applies beforeClashActions in order; a null group or list does nothing.
    /// </summary>
    public void FightBeforeClashActionGroup(MsgFightActionGroup group, ref int firstCampHurt, ref int secondCampHurt, ref bool firstHaveSkill, ref bool secondHaveSkill, ref int firstAttackType, ref int secondAttackType)
    {
        if (group == null) return;
        if (group.beforeClashActions != null)
        {
            for (var i = 0; i < group.beforeClashActions.Count; i++)
            {
                FightAction(group.beforeClashActions[i], ref firstCampHurt, ref secondCampHurt, ref firstHaveSkill, ref secondHaveSkill, ref firstAttackType, ref secondAttackType);
            }
        }
    }

    /// <summary>
    /// Applies afterClashActions, then the group's buffUpdates, then deletUnits. RemoveRole shifts
    /// later indices, so running deletions last lets the earlier entries look up roles before any
    /// removal.
    /// </summary>
    public void FightAfterClashActionGroup(MsgFightActionGroup group, ref int firstCampHurt, ref int secondCampHurt, ref bool firstHaveSkill, ref bool secondHaveSkill, ref bool isFirstDead, ref bool isSecondDead, ref int firstAttackType, ref int secondAttackType)
    {
        if (group == null) return;
        if (group.afterClashActions != null)
        {
            for (var i = 0; i < group.afterClashActions.Count; i++)
            {
                FightAction(group.afterClashActions[i], ref firstCampHurt, ref secondCampHurt, ref firstHaveSkill, ref secondHaveSkill, ref firstAttackType, ref secondAttackType);
            }
        }
        if (group.buffUpdates != null)
        {
            for (var i = 0; i < group.buffUpdates.Count; i++)
            {
                UpdateBuff(group.buffUpdates[i]);
            }
        }
        if (group.deletUnits != null)
        {
            for (var i = 0; i < group.deletUnits.Count; i++)
            {
                DeleteUnit(group.deletUnits[i], ref isFirstDead, ref isSecondDead);
            }
        }
    }

    /// <summary>
    /// A positive skillId marks the attacking camp as having used a skill and folds the skill's
    /// attackType into that camp's running type; an attackCampType that is neither first nor second
    /// changes no flag. The attacker plays Attack whether or not a skill was used, then the
    /// action's buffs and life changes apply.
    /// </summary>
    public void FightAction(MsgFightAction action, ref int firstCampHurt, ref int secondCampHurt, ref bool firstHaveSkill, ref bool secondHaveSkill, ref int firstAttackType, ref int secondAttackType)
    {
        if (action == null) return;
        if (action.skillId > 0)
        {
            Debug.Log("skillId = " + action.skillId);
            var skillInfo = DbManager.Instance.Get<DictSkill>(action.skillId);
            switch ((EnumFightCampType)action.attackCampType)
            {
                case EnumFightCampType.first: firstHaveSkill = true; CalcAttackType(skillInfo.attackType, ref firstAttackType); break;
                case EnumFightCampType.second: secondHaveSkill = true; CalcAttackType(skillInfo.attackType, ref secondAttackType); break;
            }
        }

        FightRoleItem role = GetFightRoleCamp(action.attackCampType).GetRole(action.attackCampIndex);
        role.Attack(action.skillId, action.isXiezhu);

        if (action.buffUpdates != null)
        {
            for (int i = 0; i < action.buffUpdates.Count; i++)
            {
                UpdateBuff(action.buffUpdates[i]);
            }
        }

        if (action.lifeChanges != null)
        {
            for (int i = 0; i < action.lifeChanges.Count; i++)
            {
                LifeChange(action.lifeChanges[i], ref firstCampHurt, ref secondCampHurt);
            }
        }
    }

    /// <summary>
    /// Keeps the strongest type seen this clash: zhenshang always replaces, baoshang replaces
    /// anything but 3, pushang anything but 2 or 3, and other types only values outside 1 to 3. If
    /// finalAttackType is 3, a baoshang skill leaves it at 3 while a zhenshang skill overwrites it.
    /// </summary>
    private void CalcAttackType(int skillAttackType, ref int finalAttackType)
    {
        switch ((EnumAttackType)skillAttackType)
        {
            case EnumAttackType.zhenshang:
                finalAttackType = skillAttackType;
                break;
            case EnumAttackType.baoshang:
                if (finalAttackType != 3)
                {
                    finalAttackType = skillAttackType;
                }
                break;
            case EnumAttackType.pushang:
                if (finalAttackType != 3 && finalAttackType != 2)
                {
                    finalAttackType = skillAttackType;
                }
                break;
            default:
                if (finalAttackType != 3 && finalAttackType != 2 && finalAttackType != 1)
                {
                    finalAttackType = skillAttackType;
                }
                break;
        }
    }

    /// <summary>
    /// Forwards the update to the role at campIndex in the camp chosen by campType.
    /// </summary>
    public void UpdateBuff(MsgFightBuffUpdate buffUpdate)
    {
        FightRoleItem role = GetFightRoleCamp(buffUpdate.campType).GetRole(buffUpdate.campIndex);
        role.UpdateBuff(buffUpdate);
    }

    /// <summary>
    /// Applies the change to the target role and adds the hurt it reports: a target with campType 1
    /// adds to secondCampHurt, and any other campType adds to firstCampHurt.
    /// </summary>
    public void LifeChange(MsgFightLifeChange lifeChange, ref int firstCampHurt, ref int secondCampHurt)
    {
        FightRoleItem role = GetFightRoleCamp(lifeChange.campType).GetRole(lifeChange.campIndex);
        int hurt;
        role.LifeChange(lifeChange, out hurt);

        if (lifeChange.campType == 1)
        {
            secondCampHurt += hurt;
        }
        else
        {
            firstCampHurt += hurt;
        }
    }

    /// <summary>
    /// campType 1 sets isFirstDead and any other value sets isSecondDead. The flag is set even when
    /// no camp matches and the removal is skipped.
    /// </summary>
    public void DeleteUnit(MsgFightUnitId unitId, ref bool isFirstDead, ref bool isSecondDead)
    {
        if (unitId.campType == 1)
        {
            isFirstDead = true;
        }
        else
        {
            isSecondDead = true;
        }

        FightRoleCamp camp = GetFightRoleCamp(unitId.campType);
        if (camp == null)
        {
            Debug.Log("DeleteUnit error : camp = null");
            return;
        }
        camp.RemoveRole(unitId.campIndex);
    }

    /// <summary>
    /// Maps EnumFightCampType.first to the player camp and second to the monster camp; any other
    /// value yields null.
    /// </summary>
    private FightRoleCamp GetFightRoleCamp(int campType)
    {
        FightRoleCamp camp = null;
        switch ((EnumFightCampType)campType)
        {
            case EnumFightCampType.first:
                camp = playerCamp;
                break;
            case EnumFightCampType.second:
                camp = monsterCamp;
                break;
        }
        return camp;
    }
}
