/*
 * Keeps the AssetBundles in the persistent data folder in step with two sources: the bundles
 * shipped in StreamingAssets and those on an update server. UpdateStart checks reachability first.
 * A coroutine on a helper MonoBehaviour then reads version.txt from the server, persistent storage
 * and StreamingAssets in that order. It compares major and minor numbers and per-bundle hashes,
 * copies changed bundles with their .manifest files into the persistent folder, deletes bundles no
 * longer listed and rewrites the local version file. Outcomes and progress go out through the
 * public static Action fields, which callers assign before UpdateStart to receive them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssetBundles;
using UnityEngine;

public class UpdateManager
{
    /// <summary>
    /// One file to copy: its name relative to the platform folder and the size taken from the
    /// version data, summed into progress totals.
    /// </summary>
    public class BundleData
    {
        public string fileName { get; set; }

        public long size { get; set; }
    }

    /// <summary>
    /// 更新服务器地址,配置时URL最后无添加"/"
    /// </summary>
    private static string updateServerUrl;

    /// <summary>
    /// Callback given to UpdateStart, invoked when no copy is needed or after both copy passes
    /// succeed.
    /// </summary>
    private static Action onUpdateCompleted;

    /// <summary>
    /// Runs every coroutine of this static class, which cannot start coroutines itself; created
    /// once in Init.
    /// </summary>
    private static UpdateManagerMonoBehaviour managerMono;

    /// <summary>
    /// Set by LoadingFileToPersistent on any download error. It is reset before each batch and
    /// checked after it, so one failed file aborts the batch only after the remaining files have
    /// been attempted.
    /// </summary>
    private static bool loadFileFailed;

    /// <summary>
    /// File-system form used for reads and writes; the trailing "/" lets file names be appended
    /// directly.
    /// </summary>
    public static string persistentDataPath
    {
        get
        {
            return Application.persistentDataPath + "/" + Utility.GetPlatformName() + "/";
        }
    }

    public static string WWWPersistentDataPath
    {
        get
        {
            return "file://" + Application.persistentDataPath + "/" + Utility.GetPlatformName() + "/";
        }
    }

    /// <summary>
    /// 返回以www方式访问Assetbundle的路径
    /// </summary>
    public static string WWWStreamingAssetsPath
    {
        get
        {
            string path = null;
            if (Application.isEditor)
            {
                path = "file://" + Application.streamingAssetsPath;
            }
            else if (Application.isWebPlayer)
            {
                path = System.IO.Path.GetDirectoryName(Application.absoluteURL).Replace("\\", "/") + "/StreamingAssets";
            }
            else if (Application.isMobilePlatform && Application.platform == RuntimePlatform.Android)
            {
                path = Application.streamingAssetsPath;
            }
            else if (Application.isMobilePlatform && Application.platform == RuntimePlatform.IPhonePlayer)
            {
                path = "file://" + Application.streamingAssetsPath;
            }
            else
            {
                path = "file://" + Application.streamingAssetsPath;
            }

            // Each branch ends with the platform folder and a slash, matching the layout of
            // persistentDataPath so the same relative names work in both.
            path += "/" + Utility.GetPlatformName() + "/";
            return path;
        }
    }

    /// <summary>
    /// 服务器上AssetBundle的下载地址
    /// </summary>
    public static string serverPath
    {
        get
        {
            // Until UpdateStart assigns updateServerUrl, the null field concatenates as empty and
            // this yields just "/" plus the platform folder.
            return updateServerUrl + "/" + Utility.GetPlatformName() + "/";
        }
    }

    /// <summary>
    /// Runs on first use of the class, so managerMono exists before any coroutine is started.
    /// </summary>
    static UpdateManager()
    {
        Init();
    }

    private static void Init()
    {
        var obj = new GameObject();
        obj.name = "UpdateManager";
        managerMono = obj.AddComponent<UpdateManagerMonoBehaviour>();            
        DontDestroyOnLoadManager.Instance.AddDontDestroyGameObject(obj);
    }

    /// <summary>
    /// Stores the server address and callback, then passes the private overload and onNetOff to
    /// PhotonManager's reachability check.
    /// </summary>
    public static void UpdateStart(string updateServer, Action updateCompletedCallback)
    {
        updateServerUrl = updateServer;
        onUpdateCompleted = updateCompletedCallback;
        PhotonManager.Instance.CheckInternetReachability(UpdateStart, onNetOff);
    }

    private static void UpdateStart()
    {
        managerMono.StartCoroutine(InitAsync());
    }

    /// <summary>
    /// If the server or StreamingAssets version read fails, onServerClose fires and the coroutine
    /// stops without calling onUpdateCompleted. Otherwise it either finishes at once or runs up to
    /// two copy passes: StreamingAssets to persistent, then server to persistent.
    /// </summary>
    private static IEnumerator InitAsync()
    {
        if (onCheckVersion != null)
        {
            onCheckVersion();
        }
        Debug.Log("versionServerPath = " + serverPath);
        Debug.Log("versionPersistentDataPath = " + persistentDataPath);
        Debug.Log("versionStreamingAssetsPath = " + WWWStreamingAssetsPath);
        Version persistentVersion = null;
        Version streamingAssetsVersion = null;
        Version serverVersion = null;
        string serverJson = null;
        string streamingAssetsJson = null;
        string persistentJson = null;
        var versionName = "version.txt";
        
        //获取服务器上版本信息
        WWW www = new WWW(serverPath + versionName);
        yield return www;
        //加载服务器版本文件出错
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("serverPath wwwError :" + www.error);
            if (onServerClose != null)
            {
                onServerClose();
            }
            yield break;
        }
        if (www.isDone)
        {
            serverJson = www.text;
            // Unload(false) releases any bundle WWW built from the response while keeping objects
            // already loaded from it.
            if (www.assetBundle != null) www.assetBundle.Unload(false);

            Debug.Log("serverPath json =" + serverJson);
            if (!string.IsNullOrEmpty(serverJson))
            {
                serverVersion = JsonUtil.Deserialize<Version>(serverJson);
            }
        }

        // A missing or empty persistent version file leaves persistentVersion null, which sends
        // the flow into the StreamingAssets pass below.
        persistentJson = FileHelper.ReadAllText(persistentDataPath + versionName);
        Debug.Log("persistentDataPath json =" + persistentJson);
        if (!string.IsNullOrEmpty(persistentJson))
        {
            persistentVersion = JsonUtil.Deserialize<Version>(persistentJson);
        }
        
        www = new WWW(WWWStreamingAssetsPath + versionName);
        yield return www;
        //加载本地版本文件出错
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("error :streamingAssetsPath wwwError :" + www.error);
            if (onServerClose != null)
            {
                onServerClose();
            }
            yield break;
        }
        if (www.isDone)
        {
            streamingAssetsJson = www.text;
            if (www.assetBundle != null) www.assetBundle.Unload(false);

            Debug.Log("streamingAssetsPath json =" + streamingAssetsJson);
            if (!string.IsNullOrEmpty(streamingAssetsJson))
            {
                streamingAssetsVersion = JsonUtil.Deserialize<Version>(streamingAssetsJson);
            }
        }
        // Fast path: the local copy is at least the shipped one on each field and equals the
        // server exactly. For example, local 2.5, shipped 2.3 and server 2.5 go straight to
        // onUpdateCompleted.
        if (persistentVersion != null 
            && persistentVersion.majorVersion >= streamingAssetsVersion.majorVersion 
            && persistentVersion.minorVersion >= streamingAssetsVersion.minorVersion
            && persistentVersion.majorVersion == serverVersion.majorVersion
            && persistentVersion.minorVersion == serverVersion.minorVersion)
        {
            //无需处理直接进去游戏
            if (onUpdateCompleted != null)
            {
                onUpdateCompleted();
            }
        }
        else
        {
            // curVersion is the newer of local and shipped. If the server's major is higher (for
            // example cur 2.7, server 3.0), only onMajorVersionUpdate fires and no resources are
            // copied.
            var curVersion = GetCurTheNewVersion(persistentVersion, streamingAssetsVersion);
            if (curVersion.majorVersion < serverVersion.majorVersion)
            {
                
                if (onMajorVersionUpdate != null)
                {
                    onMajorVersionUpdate();
                }
            }
            else
            {
                //读条界面更新资源
                PlayerPrefs.SetInt("majorVersion", curVersion.majorVersion);
                PlayerPrefs.Save();
                // The first pass runs when there is no local version or when the shipped number is
                // larger in either field. Each field is compared on its own, so local 3.0 against
                // shipped 2.1 also enters here.
                if (persistentVersion == null
                    || persistentVersion.majorVersion < streamingAssetsVersion.majorVersion
                    || persistentVersion.minorVersion < streamingAssetsVersion.minorVersion)
                {
                    Dictionary<string, Version.BundleInfo> newVersion = streamingAssetsVersion.bundleDict;
                    // Entries are removed from oldVersion as they are compared, so whatever
                    // remains afterwards is absent from the new list and gets deleted from disk.
                    Dictionary<string, Version.BundleInfo> oldVersion = persistentVersion != null && persistentVersion.bundleDict != null
                     ? persistentVersion.bundleDict
                     : new Dictionary<string, Version.BundleInfo>();

                    var updateList = new List<BundleData>();
                    UpdateData updateData = new UpdateData();
                    foreach (var item in newVersion)
                    {
                        Version.BundleInfo bundleInfo = item.Value;
                        //或者文件的MD5不匹配时，本地文件不存在，加入更新列表
                        if (DebugSetting.Instance.IsForceCopyToPersistent || string.IsNullOrEmpty(bundleInfo.hash) || !oldVersion.ContainsKey(bundleInfo.pathName) || !oldVersion[bundleInfo.pathName].hash.Equals(bundleInfo.hash))
                        {
                            BundleData bundleData = new BundleData();
                            bundleData.fileName = bundleInfo.pathName;
                            bundleData.size = bundleInfo.size;
                            updateList.Add(bundleData);

                            bundleData = new BundleData();
                            bundleData.fileName = bundleInfo.pathName + ".manifest";
                            bundleData.size = bundleInfo.manifestSize;
                            updateList.Add(bundleData);
                        }

                        //比较完毕后从旧列表中删除
                        if (oldVersion.ContainsKey(bundleInfo.pathName))
                        {
                            oldVersion.Remove(bundleInfo.pathName);
                        }
                    }
                    // Halved because every bundle contributes two list entries.
                    Debug.Log("update persistent form streamingAssets count = " + updateList.Count * 0.5f);
                    updateData.allCount = updateList.Count;
                    for (var i = 0; i < updateList.Count; i++)
                    {
                        updateData.allSize += updateList[i].size;
                    }
                    //加载资源
                    if (onPrepareRes != null)
                    {
                        // allCount and allSize are filled before any download starts, so the
                        // receiver can follow curNumber and completedSize against them during the
                        // loop.
                        onPrepareRes(updateData);
                    }
                    loadFileFailed = false;
                    for (var i = 0; i < updateList.Count; i++)
                    {
                        // Files are fetched one at a time; each yield waits for that nested
                        // coroutine to finish.
                        yield return managerMono.StartCoroutine(LoadingFileToPersistent(WWWStreamingAssetsPath, updateList[i], updateData));
                    }
                    // On failure, files already written stay in place, but old files are not
                    // deleted and the version file is not rewritten, so the next run compares
                    // again from the previous version.
                    if (loadFileFailed)
                    {
                        if (onServerClose != null)
                        {
                            onServerClose();
                        }
                        yield break;
                    }

                    var removeList = new List<string>(oldVersion.Keys);
                    Debug.Log("remove old from persistent count = " + removeList.Count);
                    for (int i = 0; i < removeList.Count; i++)
                    {
                        DeletePersistentFile(removeList[i]);
                    }

                    // From here the server pass compares against the version just copied, and
                    // writing streamingAssetsJson makes that version the local one.
                    persistentVersion = streamingAssetsVersion;
                    VersionUtil.SaveResVersion(persistentVersion.majorVersion, persistentVersion.minorVersion);
                    FileHelper.WriteAllText(persistentDataPath + versionName, streamingAssetsJson);
                }

                // The server pass runs when the server's major is higher or, at equal major, its
                // minor is. It repeats the steps above, reading from serverPath and reporting
                // through onUpdateRes, but ignores the forced-copy setting.
                if (persistentVersion.majorVersion < serverVersion.majorVersion
                    || (persistentVersion.majorVersion == serverVersion.majorVersion
                        && persistentVersion.minorVersion < serverVersion.minorVersion))
                {
                    Dictionary<string, Version.BundleInfo> newVersion = serverVersion.bundleDict;
                    Dictionary<string, Version.BundleInfo> oldVersion = persistentVersion.bundleDict;

                    var updateList = new List<BundleData>();
                    UpdateData updateData = new UpdateData();
                    foreach (var item in newVersion)
                    {
                        Version.BundleInfo bundleInfo = item.Value;
                        //或者文件的MD5不匹配时，本地文件不存在，加入更新列表
                        if (string.IsNullOrEmpty(bundleInfo.hash) || !oldVersion.ContainsKey(bundleInfo.pathName) || !oldVersion[bundleInfo.pathName].hash.Equals(bundleInfo.hash))
                        {
                            BundleData bundleData = new BundleData();
                            bundleData.fileName = bundleInfo.pathName;
                            bundleData.size = bundleInfo.size;
                            updateList.Add(bundleData);

                            bundleData = new BundleData();
                            bundleData.fileName = bundleInfo.pathName + ".manifest";
                            bundleData.size = bundleInfo.manifestSize;
                            updateList.Add(bundleData);
                        }

                        //比较完毕后从旧列表中删除
                        if (oldVersion.ContainsKey(bundleInfo.pathName))
                        {
                            oldVersion.Remove(bundleInfo.pathName);
                        }
                    }
                    Debug.Log("update persistent form server count = " + updateList.Count*0.5f);
                    updateData.allCount = updateList.Count;
                    for (var i = 0; i < updateList.Count; i++)
                    {
                        updateData.allSize += updateList[i].size;
                    }
                    //加载服务器资源
                    if (onUpdateRes != null)
                    {
                        onUpdateRes(updateData);
                    }
                    loadFileFailed = false;
                    for (var i = 0; i < updateList.Count; i++)
                    {
                        yield return managerMono.StartCoroutine(LoadingFileToPersistent(serverPath, updateList[i], updateData));
                    }
                    if (loadFileFailed)
                    {
                        if (onServerClose != null)
                        {
                            onServerClose();
                        }
                        yield break;
                    }

                    var removeList = new List<string>(oldVersion.Keys);
                    Debug.Log("remove old from persistent count = " + removeList.Count);
                    for (int i = 0; i < removeList.Count; i++)
                    {
                        DeletePersistentFile(removeList[i]);
                    }

                    persistentVersion = serverVersion;
                    VersionUtil.SaveResVersion(persistentVersion.majorVersion, persistentVersion.minorVersion);
                    FileHelper.WriteAllText(persistentDataPath + versionName, serverJson);
                }
                // Reached after the passes, including when neither ran.
                if (onUpdateCompleted != null)
                {
                    onUpdateCompleted();
                }
            }
        }

    }

    /// <summary>
    /// Returns the higher version by major, then minor; ties and a null persistentVersion return
    /// streamingAssetsVersion. For example, 3.0 against 2.9 returns persistent, and 2.4 against 2.4
    /// returns shipped.
    /// </summary>
    private static Version GetCurTheNewVersion(Version persistentVersion, Version streamingAssetsVersion)
    {
        if (persistentVersion == null)
        {
            return streamingAssetsVersion;
        }

        if (persistentVersion.majorVersion > streamingAssetsVersion.majorVersion)
        {
            return persistentVersion;
        }
        if (persistentVersion.majorVersion == streamingAssetsVersion.majorVersion)
        {
            if (persistentVersion.minorVersion > streamingAssetsVersion.minorVersion)
            {
                return persistentVersion;
            }
        }
        return streamingAssetsVersion;
    }

    /// <summary>
    /// Copies one file from loadPath to the same relative name under persistentDataPath and exposes
    /// the live request through updateData.curWww. The counters advance even on error, so curNumber
    /// reaches allCount either way.
    /// </summary>
    private static IEnumerator LoadingFileToPersistent(string loadPath, BundleData bundleData, UpdateData updateData)
    {
        var fileName = bundleData.fileName;
        WWW www = new WWW(loadPath + fileName);
        updateData.curWww = www;
        updateData.curSize = bundleData.size;
        yield return www;
        updateData.curNumber += 1;
        updateData.completedSize += updateData.curSize;
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("loadFileError[" + loadPath + fileName + "] error :" + www.error);
            loadFileFailed = true;
        }
        else if (www.isDone)
        {
            FileHelper.WriteAllBytes(persistentDataPath + fileName, www.bytes);
            if (www.assetBundle != null) www.assetBundle.Unload(false);
        }
    }

    /// <summary>
    /// Removes a bundle together with its .manifest, mirroring the pairs written during updates.
    /// </summary>
    private static void DeletePersistentFile(string fileName)
    {
        FileHelper.DeleteFile(persistentDataPath + fileName);
        FileHelper.DeleteFile(persistentDataPath + fileName + ".manifest");
    }

    /// <summary>
    /// 这个是从本地和缓存里面检索AB,主要用于动态加载配置文件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="assetBundleName"></param>
    /// <param name="assetName"></param>
    /// <param name="variant"></param>
    /// <param name="copyToPersistent">如果缓存中没有，是否拷贝到缓存</param>
    /// <param name="loadCallback"></param>
    public static void LoadAssetFromPersistentAndStreamingAssets<T>(string assetBundleName, string assetName, string variant, bool copyToPersistent, Action<T> loadCallback) where T : UnityEngine.Object
    {
        managerMono.StartCoroutine(LoadAssetAsyncFromPersistentAndStreamingAssets<T>(assetBundleName, assetName, variant, copyToPersistent, loadCallback));
    }

    /// <summary>
    /// Tries the persistent copy first and falls back to StreamingAssets, optionally saving the
    /// fetched bytes to persistent. If the persistent bundle loads but lacks the asset,
    /// loadCallback is called first with null and then again with the StreamingAssets result; on a
    /// read error there is no callback for that source.
    /// </summary>
    public static IEnumerator LoadAssetAsyncFromPersistentAndStreamingAssets<T>(string assetBundleName, string assetName, string variant, bool copyToPersistent, Action<T> loadCallback) where T : UnityEngine.Object
    {
        T loadAsset = null;
        //从本地缓存读取
        string filePath = persistentDataPath + assetBundleName;
        Debug.Log(filePath);
        if (System.IO.File.Exists(filePath))
        {
            WWW www = new WWW(WWWPersistentDataPath + assetBundleName);
            yield return www;
            if (www.isDone)
            {
                if (!string.IsNullOrEmpty(www.error))
                {
                    Debug.Log("loadFileError[" + WWWPersistentDataPath + assetBundleName + "] error :" + www.error);
                }
                else
                {
                    loadAsset = www.assetBundle.LoadAsset<T>(assetName);
                    if (www.assetBundle != null) www.assetBundle.Unload(false);

                    if (loadCallback != null)
                    {
                        loadCallback(loadAsset);
                    }
                }
            }
        }
        //从本地Streaming读取
        if (!System.IO.File.Exists(filePath) || loadAsset == null)
        {
            WWW www = new WWW(WWWStreamingAssetsPath + assetBundleName);
            yield return www;
            if (www.isDone)
            {
                if (!string.IsNullOrEmpty(www.error))
                {
                    Debug.Log("loadFileError[" + WWWStreamingAssetsPath + assetBundleName + "] error :" + www.error);
                }
                else
                {
                    if (copyToPersistent)
                    {
                        FileHelper.WriteAllBytes(persistentDataPath + assetBundleName, www.bytes);
                    }
                    T asset = www.assetBundle.LoadAsset<T>(assetName);
                    if (www.assetBundle != null) www.assetBundle.Unload(false);

                    if (loadCallback != null)
                    {
                        loadCallback(asset);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each hook is invoked only when it is non-null. onNetOff goes to the reachability check, and
    /// onServerClose reports any failed version read or failed file copy.
    /// </summary>
    public static Action<Action> onNetOff;
    public static Action onServerClose;
    public static Action onCheckVersion;
    public static Action<UpdateData> onPrepareRes;
    public static Action<UpdateData> onUpdateRes;
    public static Action onLoading;
    public static Action onMajorVersionUpdate;
}
