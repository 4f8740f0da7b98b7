/*
 * Wraps one FightObject and forwards fight, stop, buff, life-change and unit-removal calls to it,
 * ignoring them until CreateFo has built one. Awake subscribes to the global FightEndSignal and
 * relays the local fightRoundSignal and fightEndSignal into the global FightRoundSignal and
 * FightEndSignal; OnDestroy undoes those three registrations. When Fight passes the spline range
 * to the FightObject, it widens that range by maxBackDistance on each camp's side.
 */
using DG.Tweening;
using HellWarriorsBase.Message;
using System;
using UnityEngine;

public class FightHit : BaseMono
{
    public float hitDelay = 0.1f;
    public float fightHitDistance = 1;
    /// <summary>
    /// Both camps are stored by CreateFo, and Fight reads their SplineDistance to build the
    /// movement range.
    /// </summary>
    private FightRoleCamp playerCamp;
    private FightRoleCamp monsterCamp;
    private FightObject fo;
    public AnimationCurve comeCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
    public float comeCurveSpeed = 10;
    public float comeCurveDistance = 5;
    public AnimationCurve backCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
    public float backCurveSpeed = 10;
    /// <summary>
    /// Private, so it is not set from the inspector. Fight subtracts it from the player camp's
    /// distance and adds it to the monster camp's. For example, player 10 and monster 20 give a
    /// range of 6 to 24.
    /// </summary>
    private float maxBackDistance = 4;
    public Vector2 hitBackDis = new Vector2(0.5f, 2);

    //受击动作以后后退的距离
    public Vector2 zhenshiBackDis = new Vector2(0.5f, 2);
    public Vector2 baojiBackDis = new Vector2(0.5f, 2);
    public Vector2 pugongBackDis = new Vector2(0.5f, 2);
    public Vector2 otherBackDis = new Vector2(0.5f, 2);

    /// <summary>
    /// Anything dispatched here reaches the global FightRoundSignal through the listener added in
    /// Awake.
    /// </summary>
    public Signal<int> fightRoundSignal = new Signal<int>();

    public Signal fightEndSignal = new Signal();

    public void Awake()
    {
        GetInstance<FightEndSignal>().AddListener(FightEnd);
        fightRoundSignal.AddListener(GetInstance<FightRoundSignal>().Dispatch);
        fightEndSignal.AddListener(GetInstance<FightEndSignal>().Dispatch);
    }

    public void OnDestroy()
    {
        GetInstance<FightEndSignal>().RemoveListener(FightEnd);
        fightRoundSignal.RemoveListener(GetInstance<FightRoundSignal>().Dispatch);
        fightEndSignal.RemoveListener(GetInstance<FightEndSignal>().Dispatch);
    }

    /// <summary>
    /// Runs on the global fight-end signal and does nothing if no FightObject exists yet.
    /// </summary>
    private void FightEnd()
    {
        if (fo != null)
        {
            fo.FightEnd();
        }
    }

    /// <summary>
    /// Must run before Fight, Stop, UpdateBuff, LifeChange or DeleteUnit, because until then those
    /// calls do nothing. Calling it again replaces the previous FightObject.
    /// </summary>
    public void CreateFo(FightRoleCamp playerCamp, FightRoleCamp monsterCamp)
    {
        this.playerCamp = playerCamp;
        this.monsterCamp = monsterCamp;
        fo = new FightObject(this, playerCamp, monsterCamp);
    }

    /// <summary>
    /// Returns quietly without a FightObject, so onFightEndCallback is not invoked in that case.
    /// </summary>
    public void Fight(FightSplineMove splinePath, BaseSpline spline, MsgFightProcess fightProcess, Action<bool, Vector3> onSetCameraPosition, Action onFightEndCallback)
    {
        if (fo == null)
        {
            return;
        }
        fo.Fight(splinePath, spline, playerCamp.SplineDistance - maxBackDistance, monsterCamp.SplineDistance + maxBackDistance, fightProcess, onSetCameraPosition, onFightEndCallback);
    }

    public void Stop()
    {
        if (fo != null)
        {
            fo.Stop();
        }
    }

    public void UpdateBuff(MsgFightBuffUpdate buffUpdate)
    {
        if (fo == null)
        {
            return;
        }
        fo.UpdateBuff(buffUpdate);
    }

    /// <summary>
    /// The hurt totals are passed by reference so the FightObject can update them. Without a
    /// FightObject they come back unchanged.
    /// </summary>
    public void LifeChange(MsgFightLifeChange lifeChange, ref int firstCampHurt, ref int secondCampHurt)
    {
        if (fo == null)
        {
            return;
        }
        fo.LifeChange(lifeChange, ref firstCampHurt, ref secondCampHurt);
    }

    public void DeleteUnit(MsgFightUnitId unitId)
    {
        if (fo == null)
        {
            Debug.Log("DeleteUnit error : fo = null");
            return;
        }
        // These out results are locals that are thrown away, so only the removal itself matters
        // here.
        bool isFirst = false;
        bool isHeroInSplinePath = false;
        fo.DeleteUnit(unitId, ref isFirst, ref isHeroInSplinePath);
    }
}
