// Told by PoolUtil when its pool item is spawned or despawned
public interface IPoolListener
{
    /// <summary>
    /// Pooled items are reused, so reset per-use state here.
    /// </summary>
    void OnSpawn();
    void OnDespawn();
}
