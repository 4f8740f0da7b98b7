// Stand-in for Unity's coroutines and yield instructions (Coroutine, WaitForSeconds, WaitForEndOfFrame,
// CustomYieldInstruction, AsyncOperation, ResourceRequest), run by UnityHost.Frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current => null;
		public bool MoveNext() => keepWaiting;
		public void Reset() { }
	}

	/// <summary>
	/// This AsyncOperation has only isDone. Unity's also has progress, priority,
	/// allowSceneActivation and a completed event.
	/// </summary>
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public class ResourceRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal static readonly List<Coroutine> running = new List<Coroutine>();

		readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		readonly List<Coroutine> waiters = new List<Coroutine>();
		bool done, atEnd, onChild;
		int frame;
		float until;
		Func<bool> ready;

		Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			if (owner.destroyed || !owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + (owner.destroyed ? "' has been destroyed!" : "' is inactive!"));
				return null;
			}
			var c = new Coroutine(owner, routine);
			running.Add(c);
			c.Step();
			return c;
		}

		internal static void StopAll(MonoBehaviour owner)
		{
			foreach (var c in running.ToArray())
				if (c.owner == owner) c.Stop();
		}

		internal void Stop()
		{
			stack.Clear();
			Finish();
		}

		/// Resumes what is due: the end-of-frame waits, or the others.
		internal static void Tick(bool endOfFrame)
		{
			foreach (var c in running.ToArray())
			{
				if (c.done || c.onChild) continue;
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) c.Stop();
				else if (endOfFrame ? c.atEnd : !c.atEnd && Time.frameCount > c.frame && Time.time >= c.until && (c.ready == null || c.ready())) c.Step();
			}
		}

		void Step()
		{
			while (!done)
			{
				if (stack.Count == 0)
				{
					Finish();
					return;
				}
				var top = stack.Peek();
				try
				{
					if (!top.MoveNext())
					{
						stack.Pop();
						continue;
					}
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					Stop();
					return;
				}
				var y = top.Current;
				atEnd = y is WaitForEndOfFrame;
				frame = Time.frameCount;
				until = y is WaitForSeconds w ? Time.time + w.seconds : 0;
				ready = null;
				if (y is Coroutine child)
				{
					if (child.done) continue;
					onChild = true;
					child.waiters.Add(this);
					return;
				}
				if (y is CustomYieldInstruction custom) ready = () => !custom.keepWaiting;
				else if (y is AsyncOperation op) ready = () => op.isDone;
				else if (y is IEnumerator nested)
				{
					stack.Push(nested);
					continue;
				}
				return;
			}
		}

		void Finish()
		{
			if (done) return;
			done = true;
			running.Remove(this);
			foreach (var w in waiters)
			{
				w.onChild = false;
				if (!w.done) w.Step();
			}
		}
	}
}
