// Stand-in for the AssetBundles plug-in (AssetBundleManager's Utility): the platform folder of the bundles.
using UnityEngine;

namespace AssetBundles
{
	public class Utility
	{
		public static string GetPlatformName()
		{
			switch (Application.platform)
			{
				case RuntimePlatform.Android:
					return "Android";
				case RuntimePlatform.IPhonePlayer:
					return "iOS";
				default:
					// the headless player's bundles are built for Linux, whatever the host OS
					return "Linux";
			}
		}
	}
}
