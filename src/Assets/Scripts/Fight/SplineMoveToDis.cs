/*
 * Moves a spline distance at constant speed from fromDis to a fixed toDis, reporting each step
 * through updateCallback. On reaching the end the distance snaps to it, the mover removes itself
 * from FightSplineMove, and endCallback runs after the final update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SplineMoveToDis : ISplineMove
{
    FightSplineMove splineMove;
    Spline spline;
    float beginDistance;
    float endDistance;
    float curDistance;
    float speed;
    Action<float> updateCallback;
    Action endCallback;
    bool isForward;
    float fuhao;
    public SplineMoveToDis(FightSplineMove splineMove, Spline spline, float fromDis, float toDis, float speed, Action<float> updateCallback, Action endCallback)
    {
        this.splineMove = splineMove;
        this.spline = spline;
        this.beginDistance = fromDis;
        this.endDistance = toDis;
        this.curDistance = beginDistance;
        this.speed = speed;
        this.updateCallback = updateCallback;
        this.endCallback = endCallback;
        // Equal from and to count as forward, so the first Update finishes.
        isForward = this.endDistance >= beginDistance;
        fuhao = isForward ? 1 : -1;
        float splineLength = spline.Length;

        // Only the end is clamped: forward to splineLength, backward to 0; with length 50, a move
        // from 40 to 60 stops at 50.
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
        curDistance += speed * Time.deltaTime * fuhao;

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
