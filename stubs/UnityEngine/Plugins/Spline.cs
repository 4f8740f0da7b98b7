// Stand-in for SuperSplines (Spline, SplineNode): a polyline through the nodes' positions,
// parameter 0..1 proportional to the distance along it, oriented along its segments.
using System;
using System.Collections.Generic;
using UnityEngine;

public class SplineNode : MonoBehaviour
{
}

public class Spline : MonoBehaviour
{
	public List<SplineNode> splineNodesArray = new List<SplineNode>();
	readonly List<Vector3> points = new List<Vector3>();
	float length;

	/// Reads the nodes' positions again.
	public void UpdateSpline()
	{
		points.Clear();
		length = 0;
		foreach (var node in splineNodesArray)
			if (node != null)
			{
				var p = node.transform.position;
				if (points.Count > 0) length += (p - points[points.Count - 1]).magnitude;
				points.Add(p);
			}
	}

	public float Length
	{
		get
		{
			UpdateSpline();
			return length;
		}
	}

	public float ConvertDistanceToNormalizedParameter(float distance) => Length > 0 ? distance / length : 0;

	// The segment at param and the fraction along it.
	int Segment(float param, out float f)
	{
		float d = Mathf.Clamp01(param) * Length;
		f = 0;
		for (int i = 0; i + 1 < points.Count; i++)
		{
			float seg = (points[i + 1] - points[i]).magnitude;
			if (d <= seg || i + 2 == points.Count)
			{
				f = seg > 0 ? Mathf.Clamp01(d / seg) : 0;
				return i;
			}
			d -= seg;
		}
		return -1;
	}

	public Vector3 GetPositionOnSpline(float param)
	{
		int i = Segment(param, out float f);
		if (i < 0) return points.Count > 0 ? points[0] : transform.position;
		return points[i] + (points[i + 1] - points[i]) * f;
	}

	/// Looking along the segment, up being +y (as Quaternion.LookRotation(dir, Vector3.up)).
	public Quaternion GetOrientationOnSpline(float param)
	{
		int i = Segment(param, out _);
		if (i < 0) return Quaternion.identity;
		var dir = (points[i + 1] - points[i]).normalized;
		if (dir == Vector3.zero) return Quaternion.identity;
		float pitch = (float)-Math.Asin(Mathf.Clamp(dir.y, -1, 1)) * Mathf.Rad2Deg;
		float yaw = (float)Math.Atan2(dir.x, dir.z) * Mathf.Rad2Deg;
		return Quaternion.Euler(pitch, yaw, 0);
	}
}
