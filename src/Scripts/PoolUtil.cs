/*
 * Spawns and despawns pooled transforms by pool name and prefab name, using the PathologicalGames
 * pool manager. Each spawn overload first checks the prefab name against the named pool's prefab
 * table. On a miss it logs, reports a "pool error" custom event through UserManager, and returns
 * null. Otherwise it spawns, applies its own placement, and calls OnSpawn on an IPoolListener
 * component if the object has one. Despawning calls OnDespawn before the transform goes back to
 * the pool.
 */
using UnityEngine;
using PathologicalGames;

/// <summary>
/// 内存池资源管理
/// </summary>
public class PoolUtil
{
    //=============================================================================
    // Spawn

    /// <summary>
    ///从pool池中获取资源,不设置父级
    /// </summary>
    /// <param name="transName"></param>
    /// <returns></returns>
    public static Transform SpawnTransform(string poolName, string transName)
    {
        // A null or empty prefab name short-circuits before the dictionary lookup. The pool name
        // itself is indexed directly and is not checked here.
        if (string.IsNullOrEmpty(transName) || PathologicalGames.PoolManager.Pools[poolName].prefabs.ContainsKey(transName) == false)
        {
            Debug.Log("错误: 内存池[" + poolName + "]资源[" + transName + "]加载失败!!!!!");            
            UserManager.Instance.CustomEvent("pool error", "内存池[" + poolName + "]资源[" + transName + "]加载失败!!!!!");            
            return null;
        }

        Transform trans = PathologicalGames.PoolManager.Pools[poolName].Spawn(transName);
        // This overload changes neither the parent nor the placement, so the listener sees the
        // object exactly as the pool returned it.
        IPoolListener poll = trans.GetComponent<IPoolListener>();
        if(poll != null)
        {
            poll.OnSpawn();
        }
        return trans;
    }

    /// <summary>
    /// 从pool池中获取资源,并设置父级
    /// </summary>
    /// <param name="root"></param>
    /// <param name="transName"></param>
    /// <returns></returns>
    public static Transform SpawnTransform(Transform root, string poolName, string transName)
    {
        // 判定资源是否存在
        if (string.IsNullOrEmpty(transName) || PathologicalGames.PoolManager.Pools[poolName].prefabs.ContainsKey(transName) == false)
        {
            Debug.Log("错误: 内存池[" + poolName + "]资源[" + transName + "]加载失败!!!!!");
            UserManager.Instance.CustomEvent("pool error", "内存池[" + poolName + "]资源[" + transName + "]加载失败!!!!!");			
            return null;
        }

        Transform trans = PathologicalGames.PoolManager.Pools[poolName].Spawn(transName);
        // Parenting happens before OnSpawn, so the listener already sees the final parent and the
        // reset local transform.
        SetParent(trans, root);

        IPoolListener poll = trans.GetComponent<IPoolListener>();
        if (poll != null)
        {
            poll.OnSpawn();
        }

        return trans;
    }

    /// <summary>
    /// Puts trans under root and resets its local position, scale and rotation, so it sits exactly
    /// at root's origin. A null root leaves the transform untouched.
    /// </summary>
    public static void SetParent(Transform trans, Transform root)
    {
        if (root != null)
        {
            trans.SetParent(root);
            trans.localPosition = Vector3.zero;
            trans.localScale = Vector3.one;
            trans.localRotation = Quaternion.identity;
        }
    }
    

    /// <summary>
    /// 从pool池中获取资源
    /// </summary>
    /// <param name="root">要放置的位置</param>
    /// <param name="transName">从池子中取出的控件prefab名字</param>
    /// <param name="position"></param>
    /// <returns>对象的transform</returns>
    public static Transform SpawnTransform(Transform root, string poolName, string transName, Vector3 position)
    {
        // 判定资源是否存在
        if (string.IsNullOrEmpty(transName) || PathologicalGames.PoolManager.Pools[poolName].prefabs.ContainsKey(transName) == false)
        {
            Debug.Log("错误: 内存池[" + poolName + "]资源[" + transName + "]加载失败!!!!!");
            UserManager.Instance.CustomEvent("pool error", "内存池[" + poolName + "]资源[" + transName + "]加载失败!!!!!");			
            return null;
        }

        // 把资源放入到节点下边
        Transform tran = PathologicalGames.PoolManager.Pools[poolName].Spawn(transName);

        // Unlike SetParent, localPosition is not reset here. The world position is assigned last,
        // after parenting, so the object lands at position wherever root is.
        if (root != null)
        {
            tran.SetParent(root);
        }
        // Scale and rotation are reset even when root is null, in which case they act relative to
        // whatever parent the pool gave it.
        tran.localScale = Vector3.one;
        tran.localRotation = Quaternion.identity;
        tran.position = position;

        IPoolListener poll = tran.GetComponent<IPoolListener>();
        if (poll != null)
        {
            poll.OnSpawn();
        }

        return tran;
    }

    /// <summary>
    /// 移动角度位置不设置父级
    /// </summary>
    /// <param name="poolName"></param>
    /// <param name="transName"></param>
    /// <param name="position"></param>
    /// <param name="rotation"></param>
    /// <returns></returns>
    public static Transform SpawnTransform(string poolName, string transName, Vector3 position, Quaternion rotation)
    {
        // 判定资源是否存在
        if (string.IsNullOrEmpty(transName) || PathologicalGames.PoolManager.Pools[poolName].prefabs.ContainsKey(transName) == false)
        {
            Debug.Log("错误: 内存池[" + poolName + "]资源[" + transName + "]加载失败!!!!!");
            UserManager.Instance.CustomEvent("pool error", "内存池[" + poolName + "]资源[" + transName + "]加载失败!!!!!");
            return null;
        }

        Transform trans = PathologicalGames.PoolManager.Pools[poolName].Spawn(transName);

        // Pushes the object slightly along z, for example position (2,3,0) becomes (2,3,-0.1). The
        // parent is left as the pool set it.
        trans.position = position + new Vector3(0, 0, -0.1f);
        trans.rotation = rotation;

        IPoolListener poll = trans.GetComponent<IPoolListener>();
        if (poll != null)
        {
            poll.OnSpawn();
        }

        return trans;
    }

    /// <summary>
    /// pool对象是否在使用状态中
    /// </summary>
    /// <param name="trans"></param>
    /// <returns></returns>
    public static bool IsSpawned(string poolName, Transform trans)
    {
        // Unlike DespawnTransform, this does not check first whether the pool name exists.
        return PathologicalGames.PoolManager.Pools[poolName].IsSpawned(trans);
    }

    //=============================================================================
    // Despawn

    /// <summary>
    /// 回收对象
    /// </summary>
    /// <param name="trans"></param>
    public static void DespawnTransform(string poolName, Transform trans)
    {
        // A null transform or an unknown pool name both return quietly, so stale or repeated calls
        // do nothing.
        if (trans == null)
        {
            return;
        }

        if (PathologicalGames.PoolManager.Pools.ContainsKey(poolName) == false)
        {
            return;
        }

        PathologicalGames.SpawnPool pool = PathologicalGames.PoolManager.Pools[poolName];
        // Only objects the pool reports as spawned go through OnDespawn and Despawn, so despawning
        // the same transform twice fires the listener once.
        if (pool.IsSpawned(trans))
        {
            IPoolListener poll = trans.GetComponent<IPoolListener>();
            if (poll != null)
            {
                poll.OnDespawn();
            };            
            // Passing pool.transform as the parent moves the object back under the pool's own
            // node.
            pool.Despawn(trans, pool.transform);
        }
        else
        {
            return;
        }        
    }

    /// <summary>
    /// Returns the registered prefab for transName, not a spawned instance, and skips the existence
    /// check that the spawn methods do.
    /// </summary>
    public static Transform GetPoolTransform(string poolName, string transName)
    {
        return PoolManager.Pools[poolName].prefabs[transName];
    }
}
