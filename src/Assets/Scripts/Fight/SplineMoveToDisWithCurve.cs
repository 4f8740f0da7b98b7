/*
 * Moves a spline distance from fromDis to a fixed toDis, clamped in the constructor to the spline,
 * with speed scaled by an AnimationCurve sampled at the fraction of curveDis already covered.
 * Reaching the end snaps the distance to it, removes the mover from FightSplineMove, reports the
 * final value and then runs endCallback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SplineMoveToDisWithCurve : ISplineMove
{
    FightSplineMove splineMove;
    Spline spline;
    float beginDistance;
    float endDistance;
    float curveDis;
    AnimationCurve curve;
    float curDistance;
    float curCurveDistance;
    float speed;
    Action<float> updateCallback;
    Action endCallback;
    bool isForward;
    float fuhao;
    public SplineMoveToDisWithCurve(FightSplineMove splineMove, Spline spline, float fromDis, float toDis,float curveDis, AnimationCurve curve, float speed, Action<float> updateCallback, Action endCallback)
    {
        this.splineMove = splineMove;
        this.spline = spline;
        this.beginDistance = fromDis;
        this.endDistance = toDis;
        this.curveDis = curveDis;
        this.curve = curve;
        this.curCurveDistance = 0;
        this.curDistance = beginDistance;
        this.speed = speed;
        this.updateCallback = updateCallback;
        this.endCallback = endCallback;
        isForward = this.endDistance >= beginDistance;
        fuhao = isForward ? 1 : -1;
        float splineLength = spline.Length;
        if (isForward)
        {
            this.endDistance = Mathf.Min(this.endDistance, splineLength);
        }
        else
        {
            this.endDistance = Mathf.Max(0, this.endDistance);
        }
    }

    public void Update()
    {
        // Sampling uses the absolute fraction so both directions read the same curve: curveDis 8
        // with 2 covered samples at 0.25, giving curve(0.25) times speed times deltaTime this
        // frame. A zero curve value at 0 leaves the move stuck at its start.
        curCurveDistance += curve.Evaluate(Mathf.Abs(curCurveDistance / curveDis)) * speed * Time.deltaTime * fuhao;
        curDistance = beginDistance + curCurveDistance;

        bool isFinish = isForward ? (curDistance >= endDistance) : (curDistance <= endDistance);
        if (isFinish)
        {
            curDistance = endDistance;
            splineMove.Remove(this);
        }
        if (updateCallback != null)
            updateCallback(curDistance);

        if (isFinish && endCallback != null)
            endCallback();
    }
}
