/*
 * Moves a spline distance from one value to another along an AnimationCurve over time, passing
 * each new distance and a finish flag to updateEvent. Each Update adds Time.deltaTime; once the
 * normalised time reaches the curve's last key time the mover removes itself from FightSplineMove
 * before the final callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SplineMoveHit : ISplineMove
{
    FightSplineMove splineMove;
    Spline spline;
    float beginDistance;
    float endDistance;
    float curDistance;
    AnimationCurve fightCurve;
    float fightHitTime;
    Action<float, bool> updateEvent;
    float time;
    bool isHited;
    public SplineMoveHit(FightSplineMove splineMove, Spline spline,float from,float to,AnimationCurve fightCurve,float fightHitTime,Action<float,bool> updateEvent)
    {
        this.splineMove = splineMove;
        this.spline = spline;
        this.beginDistance = from;
        this.endDistance = to;
        this.curDistance = beginDistance;
        this.fightCurve = fightCurve;
        this.fightHitTime = fightHitTime;
        this.updateEvent = updateEvent;
        this.time = 0;
        this.isHited = false;
    }

    public void Update()
    {
        this.time += Time.deltaTime;
        // fightHitTime 0.5 with 0.25 seconds elapsed gives timeStep 0.5.
        float timeStep = this.time/this.fightHitTime;
        float posStep = this.fightCurve.Evaluate(timeStep);
        // posStep scales the from-to span: from 2, to 10 and posStep 0.5 give 6; curve values
        // above 1 or below 0 pass the ends.
        this.curDistance = this.beginDistance + (this.endDistance - this.beginDistance) * posStep;

        float lastTime = this.fightCurve.keys[this.fightCurve.length - 1].time;
        bool isFinish = timeStep >= lastTime;
        if (isFinish)
        {
            this.splineMove.Remove(this);
        }
        if (updateEvent != null)
            updateEvent(this.curDistance, isFinish);
    }
}
