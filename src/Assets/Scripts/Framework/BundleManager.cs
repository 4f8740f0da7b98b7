using System;
using System.Collections;

// Loads an asset from its bundle (persistent copy first, else the shipped StreamingAssets) as a loading task.
public class BundleManager
{
    public static IEnumerator LoadAssetAsync<T>(string assetBundleName, string assetName, string variant, Action<T> loadCallback) where T : UnityEngine.Object
    {
        return UpdateManager.LoadAssetAsyncFromPersistentAndStreamingAssets(assetBundleName, assetName, variant, false, loadCallback);
    }
}
