/*
 * Switches to the Home scene behind a Loading window, loads the fightPool and rolePool prefabs
 * from asset bundles the first time through, keeps an instance of each via
 * DontDestroyOnLoadManager, and on completion shows Home and dispatches CheckUnfinishedSignal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using HellWarriorsBase.Message;

/// <summary>
/// 进入菜单
/// </summary>
public class EnterMenuCommand : BaseCommand
{
    /// <summary>
    /// Static, so keys persist across command instances; a present key makes later runs skip that
    /// bundle load.
    /// </summary>
    static Dictionary<string, UnityEngine.Object> objectDict = new Dictionary<string, UnityEngine.Object>();
    [Inject]
    public CheckUnfinishedSignal CheckUnfinishedSignal { get; set; }
    public override void Execute()
    {
        SceneManager.LoadScene("Home");
        // Create comes before any AddTask and Start comes after them; LoadingEnd is the completion
        // callback.
        LoadingManager.Create(LoadingEnd);
        if (!objectDict.ContainsKey("fightPool"))
        {
            var bundleName = "pool/fightPool";
            var assetName = "fightPool";
            LoadingManager.AddTask(BundleManager.LoadAssetAsync<GameObject>(bundleName, assetName, null, go =>
            {
                objectDict.Add("fightPool", go);
                // The loaded asset is cached in objectDict, and only the instantiated copy is
                // handed to DontDestroyOnLoadManager.
                var obj = GameObject.Instantiate(go);
                DontDestroyOnLoadManager.Instance.AddDontDestroyGameObject(obj);
            }));
        }
        if (!objectDict.ContainsKey("rolePool"))
        {
            var bundleName = "pool/rolePool";
            var assetName = "rolePool";
            LoadingManager.AddTask(BundleManager.LoadAssetAsync<GameObject>(bundleName, assetName, null, go =>
            {
                objectDict.Add("rolePool", go);
                var obj = GameObject.Instantiate(go);
                DontDestroyOnLoadManager.Instance.AddDontDestroyGameObject(obj);
            }));
        }
        LoadingManager.Start();
        ui.CloseAllShowWindow();
        ui.ShowWindow("Loading");
    }

    void LoadingEnd()
    {
        ui.CloseWindow("Loading");
        ui.ShowWindow("Home");
        CheckUnfinishedSignal.Dispatch();
    }
}
