// Stand-in for the Spine runtime (Spine, Spine.Unity): the skeleton animation the scripts drive.
// There is no skeleton data: every animation name exists and lasts Animation.defaultDuration seconds.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
	public class Animation
	{
		public const float defaultDuration = 1f;

		public Animation(string name, float duration)
		{
			Name = name;
			Duration = duration;
		}

		public string Name { get; }
		public float Duration { get; }
	}

	public class TrackEntry
	{
		public Animation animation;
		internal bool loop;
		internal float delay, time;
		internal TrackEntry next;
	}

	public class AnimationState
	{
		readonly List<TrackEntry> tracks = new List<TrackEntry>();

		public TrackEntry GetCurrent(int trackIndex) => trackIndex < tracks.Count ? tracks[trackIndex] : null;

		/// Plays now, dropping what was queued on the track.
		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			while (tracks.Count <= trackIndex) tracks.Add(null);
			return tracks[trackIndex] = new TrackEntry { animation = new Animation(animationName, Animation.defaultDuration), loop = loop };
		}

		/// Queues after the track's last entry; delay <= 0 means when that one's (current loop) ends, plus delay.
		public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
		{
			var last = GetCurrent(trackIndex);
			if (last == null) return SetAnimation(trackIndex, animationName, loop);
			bool current = true;
			for (; last.next != null; last = last.next) current = false;
			if (delay <= 0)
			{
				float d = last.animation.Duration;
				delay += current && last.loop && d > 0 ? d * Math.Max(1, (float)Math.Ceiling(last.time / d)) : d;
			}
			return last.next = new TrackEntry { animation = new Animation(animationName, Animation.defaultDuration), loop = loop, delay = delay };
		}

		public void Update(float delta)
		{
			for (int i = 0; i < tracks.Count; i++)
			{
				var e = tracks[i];
				if (e == null) continue;
				e.time += delta;
				while (e.next != null && e.time >= e.next.delay)
				{
					e.next.time = e.time - e.next.delay;
					e = tracks[i] = e.next;
				}
			}
		}
	}

	public class Skeleton
	{
		public bool FlipX { get; set; }
	}
}

namespace Spine.Unity
{
	public class SkeletonAnimation : MonoBehaviour
	{
		public string initialSkinName;
		/// The starting animation (set on the prefab), played looping if loop.
		public string AnimationName;
		public bool loop;
		public Spine.AnimationState state;

		public Skeleton Skeleton { get; private set; }

		void Awake() => Initialize(false);

		/// Fresh skeleton and state (starting animation again); overwrite redoes it when already done.
		public void Initialize(bool overwrite)
		{
			if (state != null && !overwrite) return;
			Skeleton = new Skeleton();
			state = new Spine.AnimationState();
			if (!string.IsNullOrEmpty(AnimationName)) state.SetAnimation(0, AnimationName, loop);
		}

		void Update() => state?.Update(Time.deltaTime);
	}
}
