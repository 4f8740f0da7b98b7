// Stand-in for the MasterAudio plug-in (DarkTonic.MasterAudio): the sounds and buses the scripts play.
// The MasterAudio component sits on the "sound" prefab; bus volumes are kept per bus name (default 1).
using System.Collections.Generic;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
	public class PlaySoundResult { }

	public class GroupBus
	{
		public string busName;
		public float volume = 1f;
	}

	public class MasterAudio : MonoBehaviour
	{
		static readonly Dictionary<string, GroupBus> buses = new Dictionary<string, GroupBus>();

		static MasterAudio()
		{
			UnityHost.onReset += () => buses.Clear();
		}

		// The sound prefab's groups sit on buses by name: music_* on "music", sound_ui_* on "ui", the rest on "sound".
		static string BusOf(string sType) => sType.StartsWith("music") ? "music" : sType.StartsWith("sound_ui") ? "ui" : "sound";

		public static PlaySoundResult PlaySound(string sType, float volumePercentage = 1f, float? pitch = null, float delaySoundTime = 0f, string variationName = null)
		{
			if (string.IsNullOrEmpty(sType)) return null;
			var bus = BusOf(sType);
			float volume = volumePercentage * (GrabBusByName(bus)?.volume ?? 1f);
			Debug.Log("sound " + sType + " (" + bus + " " + volume + ")");
			return new PlaySoundResult();
		}

		public static void SetBusVolumeByName(string busName, float newVolume)
		{
			if (!buses.TryGetValue(busName, out var bus)) buses[busName] = bus = new GroupBus { busName = busName };
			bus.volume = newVolume;
		}

		public static GroupBus GrabBusByName(string busName) => buses.TryGetValue(busName, out var bus) ? bus : null;

		public static void StopBus(string busName) => Debug.Log("stop bus " + busName);
	}
}
