/*
 * Pooled tile sprite whose OnSpawn sets the Default sorting layer and an order from
 * FightUtil.CombineOrder, using its y position and orderInLayer.
 */
using UnityEngine;

public class FightMineLevelTileSprite : BaseMono, IPoolListener
{
    [SerializeField]
    private SpriteRenderer spriteRenderer;
    [SerializeField]
    private OrderInLayer orderInLayer;

    public SpriteRenderer SpriteRenderer
    {
        get
        {
            return spriteRenderer;
        }
    }
    
    public void OnSpawn()
    {
        spriteRenderer.sortingLayerName = "Default";
        spriteRenderer.sortingOrder = FightUtil.CombineOrder(Trans.position.y, (int)orderInLayer);
    }

	public void OnDespawn()
	{
	}
}
