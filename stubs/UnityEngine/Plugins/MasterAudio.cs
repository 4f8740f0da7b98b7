// Stand-in for the MasterAudio plug-in (DarkTonic.MasterAudio): the sounds and buses the scripts play.
using UnityEngine;

namespace DarkTonic.MasterAudio
{
	public class PlaySoundResult
	{
		public bool SoundPlayed;
	}

	public class MasterAudio : MonoBehaviour
	{
		public static PlaySoundResult PlaySound(string sType)
		{
			Debug.Log("sound " + sType);
			return new PlaySoundResult { SoundPlayed = true };
		}
	}
}
