// Stand-in for the AssetBundles plug-in (AssetBundleManager's Utility): the platform folder of the bundles.
namespace AssetBundles
{
	public class Utility
	{
		// the headless player's bundles are built for Linux, whatever the host OS
		public static string GetPlatformName()
		{
			return "Linux";
		}
	}
}
