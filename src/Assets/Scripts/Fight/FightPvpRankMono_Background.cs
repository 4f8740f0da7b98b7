/*
 * Sets up the PVP rank background sprite and its pooled fire effects. Init puts the sprite on the
 * Default sorting layer at the orderInLayer value and spawns one tx_huoyan2 under each effectTrans
 * entry. Release returns the spawned effects to the effect pool and empties the list.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class FightPvpRankBackground : BaseMono
{
    [SerializeField]
    private SpriteRenderer spriteRenderer;
    public SpriteRenderer SpriteRenderer
    {
        get { return spriteRenderer; }
    }

    [SerializeField]
    private OrderInLayer orderInLayer;
    
    [SerializeField]
    private List<Transform> effectTrans;
    private List<Transform> effects = new List<Transform>();

    /// <summary>
    /// Each call spawns a new set, so Release must run between calls.
    /// </summary>
    public void Init()
    {
        spriteRenderer.sortingLayerName = "Default";
        spriteRenderer.sortingOrder = (int)orderInLayer;
        for (var i = 0; i < effectTrans.Count; i++)
        {
            var effect = PoolUtil.SpawnTransform(effectTrans[i], "effect", "tx_huoyan2");
            effects.Add(effect);
        }
    }
    
    public void Release()
    {
        if (effects.Count > 0)
        {
            for (var i = 0; i < effects.Count; i++)
            {
                if (effects[i] != null)
                {
                    PoolUtil.DespawnTransform("effect", effects[i]);
                }
            }
            effects.Clear();
        }
    }
}
