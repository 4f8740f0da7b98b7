/*
 * Drives the startup screen through version check, resource preparation, download and asset
 * loading. OnCreate installs callbacks on UpdateManager that switch the state controller and hand
 * over the current UpdateData. Other callbacks show dialogs for network loss, server closure and a
 * major version. OnShow resets the screen and starts the update with Loading as its completion
 * callback, and Update then polls progress for the active state. When loading finishes, LoadingEnd
 * applies settings, loads the Login scene and dispatches connectServerSignal.
 */
using Login;
using UnityEngine;
using FairyGUI;
using HellWarriorsBase.Table;
using HellWarriors.Enum;
using UnityEngine.SceneManagement;

// 更新界面
public class UpdateView : BaseUiView
{
    public Signal connectServerSignal = new Signal();
    UI_Update m_main;
    /// <summary>
    /// Progress source for states 1 and 2; it is null while checking the version or loading, and
    /// the pollers skip a null value.
    /// </summary>
    UpdateData update;

    public override void OnCreate()
    {
        m_main = ui.RegisiterWindow<StaticWindow>(this, true, null) as UI_Update;

        // OK calls the retry action given by UpdateManager, if there is one; cancel quits.
        UpdateManager.onNetOff = (System.Action onRetry) => {
            ConfirmBoxObject cobj = new ConfirmBoxObject();
            cobj.Content = LanguageUtil.GetText(EnumLanguageTextId.wangluoBukeyong);
            cobj.onCancel = () =>{
                ApplicationUtil.Quit();
            };
            cobj.onOk = () =>
            {
                if (onRetry != null)
                {
                    onRetry();
                }
            };
            FGUIManager.Instance.ShowWindowForce("ConfirmBox", cobj);
        };

        UpdateManager.onServerClose = () =>
        {
            MessageBoxObject messageBoxObject = new MessageBoxObject();
            messageBoxObject.Content = LanguageUtil.GetText(EnumLanguageTextId.serverClose);
            messageBoxObject.onOkButton = () =>
            {
                ApplicationUtil.Quit();
            };
            ui.ShowWindow("MessageBox", messageBoxObject);
        };

        // State controller indices: 0 is version check, 1 prepare, 2 download, 3 loading, and -1
        // none.
        UpdateManager.onCheckVersion = () => {
            m_main.m_ctrl_state.selectedIndex = 0;
            update = null;
        };
        UpdateManager.onPrepareRes = (UpdateData update) => {
            m_main.m_ctrl_state.selectedIndex = 1;
            m_main.m_progress.value = 0;
            this.update = update;
        };
        UpdateManager.onUpdateRes = (UpdateData update) => {
            m_main.m_ctrl_state.selectedIndex = 2;
            m_main.m_progress.value = 0;
            this.update = update;
        };
        
        UpdateManager.onMajorVersionUpdate = () =>{
            ConfirmBoxObject cobj = new ConfirmBoxObject();
            cobj.Content = LanguageUtil.GetText(EnumLanguageTextId.gengxinbanben);
            cobj.onOk = () => {
                // Only on iPhone does OK open the channel's package update URL; on every platform
                // both buttons end by quitting.
                if (Application.isMobilePlatform && Application.platform == RuntimePlatform.Android)
                {
                } else if (Application.isMobilePlatform && Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    Application.OpenURL(DebugSetting.Instance.CurChannelConfiguration.packageUpdateUrl);
                }
                ApplicationUtil.Quit();
            };
            cobj.onCancel = () => {
                ApplicationUtil.Quit();
            };
            ui.ShowWindowForce("ConfirmBox", cobj);
        };
    }

    public override void OnShow()
    {
        base.OnShow();

        // -1 clears the state, so no poller runs until UpdateManager reports a phase.
        m_main.m_ctrl_state.selectedIndex = -1;
        m_main.m_progress.value = 0;
        update = null;
        UpdateStart();
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    void UpdateStart()
    {
        string uri = DebugSetting.Instance.CurChannelConfiguration.resUpdateUrl;
        // Loading is passed as the callback for when the update is done.
        UpdateManager.UpdateStart(uri, Loading);
    }

    void Update()
    {
        // Nothing is polled while the Update window is hidden.
        if(!ui.IsInShow("Update")){
            return;
        }
        UpdatePrepare();
        UpdateDownload();
        UpdateLoading();
    }

    void UpdatePrepare()
    {
        if(m_main.m_ctrl_state.selectedIndex != 1){
            return;
        }
        if(update == null){
            return;
        }
        if (update.curWww != null)
        {
            // Progress counts finished files plus the current file's fraction. With 2 done, the
            // current one at 0.5 and 5 in all, the bar shows 50.
            m_main.m_progress.value = ((update.curNumber + update.curWww.progress) / update.allCount) * 100;
        }
    }

    void UpdateDownload()
    {
        if (m_main.m_ctrl_state.selectedIndex != 2)
        {
            return;
        }
        if (update == null)
        {
            return;
        }
        if (update.curWww != null)
        {
            // Shows downloaded size against total size in 1024-based units, plus the same
            // file-count progress as the prepare state.
            m_main.m_text_load_size.text = $"{MathUtil.Simplify1024ToStr(update.completedSize + (long)update.curWww.progress * update.curSize)}/{MathUtil.Simplify1024ToStr(update.allSize)}";
            m_main.m_progress.value = ((update.curNumber + update.curWww.progress) / update.allCount) * 100;
        }
    }

    void Loading()
    {
        m_main.m_ctrl_state.selectedIndex = 3;
        m_main.m_progress.value = 0;
        update = null;
        // LoadingEnd is the completion callback given to LoadingManager for the tasks added below.
        LoadingManager.Create(LoadingEnd);
        string language = LanguageUtil.ReadLanguage();
        // The db asset is chosen by the saved language and passed to DbManager.ChangeDb.
        LoadingManager.AddTask(BundleManager.LoadAssetAsync<TextAsset>($"language/{language}/db", "db", null, db=>{
            DbManager.Instance.ChangeDb(db);
        }));
        LoadingManager.AddTask(BundleManager.LoadAssetAsync<GameObject>("pool/fightPool", "fightPool", null, go=>{
            // Each pool or sound prefab is instantiated and registered with
            // DontDestroyOnLoadManager.
            GameObject fightPool = Object.Instantiate(go);
            DontDestroyOnLoadManager.Instance.AddDontDestroyGameObject(fightPool);
        }));
        LoadingManager.AddTask(BundleManager.LoadAssetAsync<GameObject>("pool/rolePool", "rolePool", null, go=>{
            GameObject rolePool = Object.Instantiate(go);
            DontDestroyOnLoadManager.Instance.AddDontDestroyGameObject(rolePool);
        }));
        LoadingManager.AddTask(BundleManager.LoadAssetAsync<GameObject>("sound/sound", "sound", null, go=>{
            GameObject sound = Object.Instantiate(go);
            DontDestroyOnLoadManager.Instance.AddDontDestroyGameObject(sound);
        }));
        LoadingManager.AddTask(ui.AddPackageAsync("Home", Home.HomeBinder.BindAll));
        LoadingManager.Start();
    }

    void LoadingEnd()
    {
        var dictCommon = db.Get<DictCommon>(1);
        // Reads the first DictCommon row from the db loaded in Loading; runInBackground is on only
        // when the value is 1.
        Application.runInBackground = dictCommon.runInBackground == 1;

        GameGlobal gameGlobal = new GameGlobal();
        DataUtil.AddGlobal(gameGlobal); // 全局数据
        // 加载音乐声音开关
        bool isOn = SoundUtil.ReadMusic();
        DarkTonic.MasterAudio.MasterAudio.SetBusVolumeByName("music", isOn ? 1f : 0.0f);
        isOn = SoundUtil.ReadSound();
        DarkTonic.MasterAudio.MasterAudio.SetBusVolumeByName("sound", isOn ? 1f : 0.0f);
        DarkTonic.MasterAudio.MasterAudio.SetBusVolumeByName("ui", isOn ? 1f : 0.0f);
        if (isOn)
        {
            FairyGUI.Stage.inst.EnableSound();
        }
        else
        {
            FairyGUI.Stage.inst.DisableSound();
        }
        // Runs after the global data and sound settings are in place.
        UserManager.Init(); // 用户数据
        // The Update window is closed and the Login scene loaded before the push handlers are
        // registered and the server connection is requested through the mediator.
        ui.CloseWindow("Update");
        SceneManager.LoadScene("Login");
        ui.ShowWindow("Fps");
        MessageManager.Instance.AddPushResponse(101, new PushEmailRefresh());
        MessageManager.Instance.AddPushResponse(102, new PushRecharge());
        MessageManager.Instance.AddPushResponse(103, new PushTishi());
        MessageManager.Instance.AddPushResponse(104, new PushPlayerUpdate());
        connectServerSignal.Dispatch();
    }

    // 加载游戏资源
    void UpdateLoading()
    {
        if(m_main.m_ctrl_state.selectedIndex != 3){
            return;
        }
        LoadingManager.Update();
        // LoadingManager.Process is scaled to a 0–100 bar, so 0.42 shows 42.
        m_main.m_progress.value = (int)(LoadingManager.Process * 100);
    }
}
