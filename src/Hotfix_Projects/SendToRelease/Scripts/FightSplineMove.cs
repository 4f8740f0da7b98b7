/*
 * Keeps active spline movements and steps each one every frame. Each Add overload targets either a
 * fixed distance or a camp, optionally shaped by an AnimationCurve. Each one passes this component
 * to the movement, which lets the movement call Remove on it later. Release and Clear both empty
 * the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FightSplineMove : BaseMono
{
    private List<ISplineMove> splineMoves = new List<ISplineMove>();

    public void Release()
    {
        this.splineMoves.Clear();
    }

    public void Clear()
    {
        this.splineMoves.Clear();
    }

    void Update()
    {
        if (splineMoves.Count > 0)
        {
            // Walks backward and rechecks the index against Count, so a movement that removes
            // itself or other entries during Update cannot cause an out-of-range access.
            for (int i = splineMoves.Count - 1; i >= 0; i--)
            {
                if (i < splineMoves.Count && splineMoves[i] != null)
                {
                    splineMoves[i].Update();
                    // Stops the loop once a movement's Update has left the list empty.
                    if (splineMoves.Count == 0)
                    {
                        break;
                    }
                }
            }
        }
    }

    public void Add(Spline spline, float fromDis, float toDis, float speed, Action<float> update, Action end)
    {
        SplineMoveToDis move = new SplineMoveToDis(this, spline, fromDis, toDis, speed, update, end);
        splineMoves.Add(move);
    }

    public void Add(Spline spline, float fromDis, FightRoleCamp toCamp, float space, float speed, Action<float> update, Action end)
    {
        SplineMoveToCamp move = new SplineMoveToCamp(this, spline, fromDis, toCamp, space, speed, update, end);
        splineMoves.Add(move);
    }

    public void Add(Spline spline, float fromDis, float toDis, float curveDis, AnimationCurve curve, float speed, Action<float> update, Action end)
    {
        SplineMoveToDisWithCurve move = new SplineMoveToDisWithCurve(this, spline, fromDis, toDis, curveDis, curve, speed, update, end);
        splineMoves.Add(move);
    }

    public void Add(Spline spline, float fromDis, FightRoleCamp toCamp, float space, float curveDis, AnimationCurve curve, float speed, Action<float> update, Action end)
    {
        SplineMoveToCampWithCurve move = new SplineMoveToCampWithCurve(this, spline, fromDis, toCamp, space, curveDis, curve, speed, update, end);
        splineMoves.Add(move);
    }

    /// <summary>
    /// Removes the movement only when present, so repeated calls for the same movement do nothing.
    /// </summary>
    public void Remove(ISplineMove move)
    {
        if (splineMoves.Contains(move))
        {
            splineMoves.Remove(move);
        }
    }

    public int SplineMovesCount
    {
        get
        {
            return splineMoves.Count;
        }
    }
}
