/*
 * Extends Spline with the tile ids whose nodes are its control points. UpdateSpline copies both
 * lists and rebuilds the curve. GetClosestDistance measures along the straight segments between
 * nodes, and GetPosition maps a distance back to a point on the curve.
 */
using System.Collections.Generic;
using UnityEngine;

// The path the roles walk: a spline through the nodes of the tiles it passes (Ids)
public class BaseSpline : Spline
{
    List<int> ids = new List<int>();

    public List<int> Ids
    {
        get { return ids; }
    }

    public void UpdateSpline(List<int> ids, List<SplineNode> nodes)
    {
        // Both lists are copied, so later changes to the caller's lists do not alter the path
        // without a rebuild.
        this.ids = new List<int>(ids);
        splineNodesArray = new List<SplineNode>(nodes);
        UpdateSpline();
    }

    // Distance along the spline of the point nearest to position
    public float GetClosestDistance(Vector3 position)
    {
        // With no nodes, or with only one node, result stays 0.
        float best = float.MaxValue, result = 0, walked = 0;
        Vector3 prev = Vector3.zero;
        for (int i = 0; i < splineNodesArray.Count; i++)
        {
            Vector3 p = splineNodesArray[i].transform.position;
            if (i == 0)
            {
                prev = p;
                best = (position - p).sqrMagnitude;
                continue;
            }
            Vector3 seg = p - prev;
            float len = seg.magnitude;
            Vector3 v = position - prev;
            // f is the projection ratio on the segment, clamped to 0-1. For example, with prev at
            // (0,0,0), p at (4,0,0) and position at (1,3,0), f = 4/16 = 0.25. The nearest point is
            // then (1,0,0), and the candidate distance is walked + 1.
            float f = len > 0 ? Mathf.Clamp01((v.x * seg.x + v.y * seg.y + v.z * seg.z) / (len * len)) : 0;
            float d = (position - (prev + seg * f)).sqrMagnitude;
            if (d < best)
            {
                best = d;
                result = walked + len * f;
            }
            walked += len;
            prev = p;
        }
        return result;
    }

    public Vector3 GetPosition(float distance)
    {
        return GetPositionOnSpline(ConvertDistanceToNormalizedParameter(distance));
    }

    public void Release()
    {
        ids.Clear();
        splineNodesArray.Clear();
        UpdateSpline();
    }
}
