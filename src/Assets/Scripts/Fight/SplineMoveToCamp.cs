/*
 * Moves a spline distance at constant speed toward a FightRoleCamp, stopping space short of the
 * camp's SplineDistance. Direction and spline length are fixed in the constructor, but the camp's
 * distance is read again on each Update. On arrival the distance snaps to the stop point, the
 * mover removes itself from FightSplineMove, updateCallback gets the final value and endCallback
 * runs last.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SplineMoveToCamp : ISplineMove
{
    FightSplineMove splineMove;
    Spline spline;
    float beginDistance;
    FightRoleCamp endCamp;
    float space;
    float curDistance;
    float speed;
    Action<float> updateCallback;
    Action endCallback;
    bool isForward;
    float fuhao;
    float splineLength;

    public SplineMoveToCamp(FightSplineMove splineMove, Spline spline, float fromDis, FightRoleCamp toCamp, float space, float speed, Action<float> updateCallback, Action endCallback)
    {
        this.splineMove = splineMove;
        this.spline = spline;
        this.beginDistance = fromDis;
        this.endCamp = toCamp;
        this.space = space;
        this.curDistance = beginDistance;
        this.speed = speed;
        this.updateCallback = updateCallback;
        this.endCallback = endCallback;
        // fuhao is the direction sign: 1 when the camp lies at or beyond the start, otherwise -1.
        isForward = this.endCamp.SplineDistance >= beginDistance;
        fuhao = isForward ? 1 : -1;
        splineLength = spline.Length;
    }

    public void Update()
    {
        curDistance += speed * Time.deltaTime * fuhao;
        // A camp at 20 with space 3 gives 17 moving forward and 23 moving back, then clamped to
        // splineLength or 0.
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
