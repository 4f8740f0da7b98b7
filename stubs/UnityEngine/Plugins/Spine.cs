// Stand-in for the Spine runtime (Spine.Unity): the skeleton animation the scripts drive.
using UnityEngine;

namespace Spine.Unity
{
	public class SkeletonAnimation : MonoBehaviour
	{
	}
}
