// Stand-in for the EasyTouch plug-in (HedgehogTeam.EasyTouch): the touch and drag events the scripts listen to.
using System;
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
	public class Gesture
	{
		public Vector2 position;
	}

	public class EasyTouch : MonoBehaviour
	{
		public static event Action<Gesture> On_TouchDown, On_TouchUp, On_DragStart, On_Drag, On_DragEnd;

		static EasyTouch()
		{
			UnityHost.onReset += () => On_TouchDown = On_TouchUp = On_DragStart = On_Drag = On_DragEnd = null;
		}

		static void Fire(Action<Gesture> e, Vector2 p) => e?.Invoke(new Gesture { position = p });

		/// The host's (not EasyTouch API): a tap at a screen point, down then up.
		public static void FireTouch(Vector2 screenPos)
		{
			Fire(On_TouchDown, screenPos);
			Fire(On_TouchUp, screenPos);
		}
	}
}
