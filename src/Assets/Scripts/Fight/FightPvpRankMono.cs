/*
 * Hosts a PVP rank fight scene. On Start it subscribes Init to EnterPvpRankSignal and Release to
 * ReleaseFightSignal, then invokes the static onFightBegin; OnDestroy releases and unsubscribes.
 * Init tears down any previous fight, spawns the pooled background, then starts the role side and
 * the camera.
 */
using UnityEngine;
using DG.Tweening;
using HellWarriorsBase.Message;

public class FightPvpRank : BaseMono
{
    public FightPvpRankCamera fightCamera;
    public FightPvpRankRole role;
    public Transform backgroundRoot;
    private FightPvpRankBackground background;

    public static System.Action onFightBegin;

    void Start()
    {
        // Listeners are added before onFightBegin runs, so an EnterPvpRankSignal dispatched from
        // it already reaches Init.
        OnRegister();
        if (onFightBegin != null)
        {
            onFightBegin();
        }
    }

    public void OnDestroy()
    {
        ReleaseRes();
        OnRemove();
    }

    void OnRegister()
    {
        this.GetInstance<EnterPvpRankSignal>().AddListener(Init);
        this.GetInstance<ReleaseFightSignal>().AddListener(Release);
    }

    void OnRemove()
    {
        this.GetInstance<EnterPvpRankSignal>().RemoveListener(Init);
        this.GetInstance<ReleaseFightSignal>().RemoveListener(Release);
    }

    public void Init(MsgPvpRankFight pvpFight, System.Action callback)
    {
        // Releasing first keeps a repeated entry from stacking a new background, camps or tweens
        // on the old ones.
        Release();
        CreateBackground();
        role.Init(pvpFight, callback);
        fightCamera.Init();
    }

    void CreateBackground()
    {
        background = PoolUtil.SpawnTransform(backgroundRoot, "background", "background_pvp").GetComponent<FightPvpRankBackground>();
        background.Init();
    }

    public void Release()
    {
        ReleaseRes();
        // DOTween.Clear kills every tween, not only this fight's.
        DOTween.Clear();
    }

    void ReleaseRes()
    {
        // Nulling the field lets ReleaseRes run again, as OnDestroy after Release does, without
        // despawning the background twice.
        if (background != null)
        {
            background.Release();
            PoolUtil.DespawnTransform("background", background.Trans);
            background = null;
        }
        
        role.Release();
        CoroutineManager.StopAllCoroutines();
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }
}
