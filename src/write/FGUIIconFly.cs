/*
 * Animates reward or cost icons moving in a straight line between a point and the spot an IIconFly
 * gives for its UI counter. An Emitter splits the count over several icons, creates each through
 * the IIconFly and starts one Fly coroutine per icon; add, addShow and use differ only in
 * direction and in how long the icon waits. Fly plays the sounds, releases the icon and reports
 * its share through FlyEnd, unless Release already dropped it.
 */
using System.Collections;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using DarkTonic.MasterAudio;

// What a flying icon does: made, placed at its UI target, told the arrival, released
public interface IIconFly
{
	GComponent CreateIcon(object args);
	void ReleaseIcon(GComponent component);
	void FlyEnd(object args, int count);
	Vector2 GetUiIconPos(object args);
}

// Icons flying between a point of the fight and the HUD's counters
public class FGUIIconFly
{
	public class Emitter
	{
		FGUIIconFly owner;
		bool toUi;
		float stay;

		public Emitter(FGUIIconFly owner, bool toUi, float stay)
		{
			this.owner = owner;
			this.toUi = toUi;
			this.stay = stay;
		}

		// count shared out over flyNumber icons, from a UI point to the counter (or back for a use)
		public void Emit(IIconFly iconFly, long count, int flyNumber, Vector2 from, object args, string appearSound, string disappearSound)
		{
			flyNumber = Mathf.Max(1, flyNumber);
			for (int i = 0; i < flyNumber; i++)
			{
				IconFlyObject fly = new IconFlyObject();
				fly.iconFly = iconFly;
				fly.args = args;
				// Shares count as evenly as possible, giving the remainder to the first icons:
				// count 7 over 3 icons gives 3, 2 and 2.
				fly.propCount = (int)(count / flyNumber + (i < count % flyNumber ? 1 : 0));
				fly.appearPos = toUi ? from : iconFly.GetUiIconPos(args);
				fly.disappearPos = toUi ? iconFly.GetUiIconPos(args) : from;
				fly.appearSound = appearSound;
				fly.disappearSound = disappearSound;
				fly.component = iconFly.CreateIcon(args);
				fly.component.SetXY(fly.appearPos.x, fly.appearPos.y);
				owner.flying.Add(fly);
				CoroutineManager.StartCoroutine(owner.Fly(fly, stay));
			}
		}
	}

	static FGUIIconFly instance;

	public static FGUIIconFly Instance
	{
		get { return instance ?? (instance = new FGUIIconFly()); }
	}

	public float flyTime = 0.5f;
	public Emitter add;
	public Emitter addShow;
	public Emitter use;
	List<IconFlyObject> flying = new List<IconFlyObject>();

	public FGUIIconFly()
	{
		add = new Emitter(this, true, 0);
		addShow = new Emitter(this, true, 0.5f);
		use = new Emitter(this, false, 0);
	}

	IEnumerator Fly(IconFlyObject fly, float stay)
	{
		PlaySound(fly.appearSound);
		// t starts at -stay, so f clamps to 0 and the icon rests at appearPos for stay seconds
		// before moving over flyTime seconds.
		for (float t = -stay; t < flyTime; t += Time.deltaTime)
		{
			float f = Mathf.Clamp01(t / flyTime);
			fly.component.SetXY(Mathf.Lerp(fly.appearPos.x, fly.disappearPos.x, f), Mathf.Lerp(fly.appearPos.y, fly.disappearPos.y, f));
			yield return null;
		}
		if (!flying.Remove(fly))
		{
			yield break;
		}
		PlaySound(fly.disappearSound);
		fly.iconFly.ReleaseIcon(fly.component);
		fly.iconFly.FlyEnd(fly.args, fly.propCount);
	}

	static void PlaySound(string sound)
	{
		if (!string.IsNullOrEmpty(sound))
		{
			MasterAudio.PlaySound(sound);
		}
	}

	// Drops the icons still flying
	public void Release()
	{
		foreach (IconFlyObject fly in flying)
		{
			fly.iconFly.ReleaseIcon(fly.component);
		}
		flying.Clear();
	}
}
