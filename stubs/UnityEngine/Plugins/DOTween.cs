// Stand-in for the DOTween plug-in (DG.Tweening): the transform tweens the scripts start, run on the frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public enum LoopType { Restart, Yoyo, Incremental }

	public abstract class Tween
	{
		internal Transform target;
		internal float duration, elapsed;
		internal int loops = 1;
		internal LoopType loopType;
		internal TweenCallback onComplete;

		internal abstract void Apply(float t);

		// Advances by dt; true when done (or when the target is gone).
		internal bool Step(float dt)
		{
			if (target == null) return true;
			elapsed += dt;
			int n = loops < 0 ? int.MaxValue : Math.Max(1, loops);
			bool done = loops >= 0 && elapsed >= duration * n;
			int loop = done ? n - 1 : duration > 0 ? (int)(elapsed / duration) : 0;
			float t = done || duration <= 0 ? 1 : elapsed / duration - loop;
			Apply(loopType == LoopType.Yoyo && loop % 2 == 1 ? 1 - t : t);
			return done;
		}
	}

	public class Tweener : Tween
	{
		readonly Action<float> set;

		internal Tweener(Transform target, float duration, Action<float> set)
		{
			this.target = target;
			this.duration = duration;
			this.set = set;
			DOTween.Add(this);
		}

		internal override void Apply(float t) => set(t);
	}

	public static class DOTween
	{
		static readonly List<Tween> tweens = new List<Tween>();
		static GameObject runner;
		static readonly Func<bool> busy = () => tweens.Exists(t => t.loops >= 0);

		static DOTween()
		{
			UnityHost.onReset += () =>
			{
				tweens.Clear();
				runner = null;
			};
		}

		internal static void Add(Tween t)
		{
			tweens.Add(t);
			if (runner == null)
			{
				runner = new GameObject("[DOTween]");
				UnityEngine.Object.DontDestroyOnLoad(runner);
				runner.AddComponent<Runner>();
			}
			if (!UnityHost.busyChecks.Contains(busy)) UnityHost.busyChecks.Add(busy);
		}

		/// Kills every tween (no callbacks).
		public static void Clear(bool destroy = false) => tweens.Clear();

		class Runner : MonoBehaviour
		{
			void Update()
			{
				foreach (var t in tweens.ToArray())
				{
					if (!tweens.Contains(t) || !t.Step(Time.deltaTime)) continue;
					tweens.Remove(t);
					if (t.target == null || t.onComplete == null) continue;
					try
					{
						t.onComplete();
					}
					catch (Exception e)
					{
						Debug.LogException(e);
					}
				}
			}
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
		{
			t.loops = loops;
			t.loopType = loopType;
			return t;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}
	}

	public static class ShortcutExtensions
	{
		/// Scales to endValue on all axes (ease OutQuad).
		public static Tweener DOScale(this Transform target, float endValue, float duration)
		{
			var from = target.localScale;
			var to = new Vector3(endValue, endValue, endValue);
			return new Tweener(target, duration, t => target.localScale = from + (to - from) * (t * (2 - t)));
		}

		/// Shakes localPosition in x/y: vibrato shakes a second, of strength fading to 0, back at the start at the end.
		public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1, int vibrato = 10)
		{
			var from = target.localPosition;
			int n = Math.Max(2, (int)(vibrato * duration));
			var offsets = new Vector3[n + 1];
			for (int i = 1; i < n; i++)
			{
				// Each shake direction is drawn uniformly and independently. DOTween's default
				// randomness of 90 keeps each shake within that many degrees of the previous one.
				float a = UnityEngine.Random.Range(0f, 2 * Mathf.PI);
				offsets[i] = new Vector3((float)Math.Cos(a), (float)Math.Sin(a), 0) * (strength * (n - i) / n);
			}
			return new Tweener(target, duration, t =>
			{
				float p = t * n;
				int k = Math.Min((int)p, n - 1);
				target.localPosition = from + offsets[k] + (offsets[k + 1] - offsets[k]) * (p - k);
			});
		}
	}
}
