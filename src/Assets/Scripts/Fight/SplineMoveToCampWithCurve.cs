/*
 * Moves a spline distance toward a FightRoleCamp like the constant-speed version, but scales speed
 * by an AnimationCurve sampled at the fraction of curveDis already travelled. The stop point is
 * space short of the camp's current SplineDistance, clamped to the spline, and arrival snaps the
 * distance to it, removes the mover from FightSplineMove, reports the final value and then runs
 * endCallback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SplineMoveToCampWithCurve : ISplineMove
{
    FightSplineMove splineMove;
    Spline spline;
    float beginDistance;
    FightRoleCamp endCamp;
    float space;
    float curveDis;
    AnimationCurve curve;
    float curDistance;
    float curCurveDistance;
    float speed;
    Action<float> updateCallback;
    Action endCallback;
    bool isForward;
    float fuhao;
    float splineLength;
    public SplineMoveToCampWithCurve(FightSplineMove splineMove, Spline spline, float fromDis, FightRoleCamp toCamp, float space,float curveDis, AnimationCurve curve, float speed, Action<float> updateCallback, Action endCallback)
    {
        this.splineMove = splineMove;
        this.spline = spline;
        this.beginDistance = fromDis;
        this.endCamp = toCamp;
        this.space = space;
        this.curDistance = beginDistance;
        this.curveDis = curveDis;
        this.curve = curve;
        this.curCurveDistance = 0;
        this.curDistance = beginDistance;
        this.speed = speed;
        this.updateCallback = updateCallback;
        this.endCallback = endCallback;
        isForward = this.endCamp.SplineDistance >= beginDistance;
        fuhao = isForward ? 1 : -1;
        splineLength = spline.Length;
    }

    public void Update()
    {

        // The sample point is the absolute covered fraction, so backward moves read the same
        // curve: curveDis 10 with curCurveDistance -4 samples at 0.4; beyond curveDis it passes 1.
        // A curve value of 0 at time 0 leaves curCurveDistance at 0, so the move makes no
        // progress.
        curCurveDistance += curve.Evaluate(Mathf.Abs(curCurveDistance / curveDis)) * speed * Time.deltaTime * fuhao;
        // Rebuilt from beginDistance on each frame rather than incremented.
        curDistance = beginDistance + curCurveDistance;
        float to = endCamp.SplineDistance - fuhao * space;
        if (isForward)
        {
            to = Mathf.Min(to, splineLength);
        }
        else
        {
            to = Mathf.Max(0, to);
        }

        bool isFinish = isForward ? (curDistance >= to) : (curDistance <= to);
        if (isFinish)
        {
            curDistance = to;
            splineMove.Remove(this);
        }

        if (updateCallback != null)
            updateCallback(curDistance);

        if (isFinish && endCallback != null)
            endCallback();
    }
}
