/*
 * Represents one mine-level grid tile and the pooled pieces drawn on it. SetOpened switches
 * between two looks: closed shows a monster, or a brick with an optional overlay; opened shows a
 * remains piece. A background piece chosen by backId is created in both states. Brick, overlay and
 * monster hang under shakeTrans so BeHit and Dead shake them, while background and remains sit on
 * the tile's own transform. Dead shakes the tile, plays its effect and sound, then opens it.
 */
using UnityEngine;
using HellWarriorsBase.Table;
using DarkTonic.MasterAudio;
using DG.Tweening;

public class FightMineLevelTile : BaseMono
{
    public SplineNode splineNode;

	private int tileIndex;

	public ShakePositionTween beHit;
	public ShakePositionTween dead;

	private bool isOpened;
    private Transform brick;
    private Transform monster;
    private Transform brickBack;
    private Transform brickRemain;
    private Transform brickAppend;
    private DictMineLevelTile dictMineLevelTile;

	public Transform shakeTrans;
	/// <summary>
	/// Rest position of shakeTrans, captured in Init. Each shake snaps back to it.
	/// </summary>
	private Vector3 shakePosition;
	private int backId;
	/// <summary>
	/// Copied from the table row in Init and never changed by this class.
	/// </summary>
	private int hitTimes;
	/// <summary>
	/// Assigned from a Vector2, so z is 0. It shifts TopCenter by 0.28 in y.
	/// </summary>
	public Vector3 topCenterOffset = new Vector2(0f, 0.28f);

	public string tilePool = "tile";
    public string brickPool = "brick";
    public string brickAppendPool = "brickAppend";
	public string brickRemainPool = "brickRemain";
	public string brickBackPool = "brickBack";

    #region public

    public SplineNode SplineNode
    {
        get {
            return splineNode;
        }
    }

    public int TileIndex
    {
        get
        {
            return tileIndex;
        }
    }

    public DictMineLevelTile DictMineLevelTile
    {
        get
        {
            return dictMineLevelTile;
        }
    }

	public int HitTimes
	{
		get
		{
			return hitTimes;
		}
	}

	public Vector3 TopCenter
	{
		get
		{
			return Trans.position + topCenterOffset;
		}
	}

    /// <summary>
    /// Clears the piece references without despawning anything. SetBackId must come before
    /// SetOpened for a background to appear.
    /// </summary>
    public void Init(int tileIndex, Vector3 position, DictMineLevelTile dictMineLevelTile)
    {
        this.tileIndex = tileIndex;
        this.dictMineLevelTile = dictMineLevelTile;
        Trans.position = position;
		shakePosition = shakeTrans.position;
        hitTimes = dictMineLevelTile.hitTimes;
		brick = null;
		monster = null;
		brickRemain = null;
		brickAppend = null;
		brickBack = null;
	}

	public void SetBackId(int backId)
	{
		this.backId = backId;
	}

    public void SetTileShowState(bool isShow)
    {
        // Skips SetActive when the hierarchy state already matches.
        if (gameObject.activeInHierarchy == isShow)
        {
            return;
        }
        gameObject.SetActive(isShow);
    }

    public bool IsOpened
    {
        get
        {
            return isOpened;
        }
    }

    /// <summary>
    /// Each Create method returns early when its piece already exists, so repeated calls do not
    /// spawn duplicates.
    /// </summary>
    public void SetOpened(bool isOpened)
    {
		this.isOpened = isOpened;
		CreateBack();
		if (isOpened)
		{
			CreateRemain();
            ReleaseBrick();
			ReleaseMonster();
            ReleaseAppend();
        }
        else
		{
			// A monster tile shows only the monster, with no brick or overlay.
			if (dictMineLevelTile.resMonsterId > 0)
			{
				CreateMonster();
			}
			else
			{
                CreateBrick();
                CreateAppend();
			}
			ReleaseRemain();
		}
    }

    #endregion public
    #region private

    private void CreateBrick()
	{
		if (brick != null)
		{
			return;
		}
        // "!" and an empty name both mean no piece; the overlay and remains checks follow the same
        // rule.
        if (dictMineLevelTile.resName != "!" && !string.IsNullOrEmpty(dictMineLevelTile.resName))
        {
            brick = PoolUtil.SpawnTransform(shakeTrans, brickPool, dictMineLevelTile.resName);
            if (brick != null)
            {
                FightMineLevelTileSprite sprite = brick.GetComponent<FightMineLevelTileSprite>();
                // Each spawn gives the brick a colour from MathUtil.RandomColor over the row's
                // colorList.
                sprite.SpriteRenderer.color = MathUtil.RandomColor(dictMineLevelTile.colorList);
            }
        }
    }

    private void CreateAppend()
    {
        if (brickAppend != null)
        {
            return;
        }
        if (dictMineLevelTile.propResName != "!" && !string.IsNullOrEmpty(dictMineLevelTile.propResName))
        {
            brickAppend = PoolUtil.SpawnTransform(shakeTrans, brickAppendPool, dictMineLevelTile.propResName);
        }
    }

    private void CreateRemain()
	{
		if (brickRemain != null)
		{
			return;
		}
		if (dictMineLevelTile.remainResName != "!" && !string.IsNullOrEmpty(dictMineLevelTile.remainResName))
		{
			brickRemain = PoolUtil.SpawnTransform(Trans, brickRemainPool, dictMineLevelTile.remainResName);
        }
	}

	private void CreateBack()
	{
		if (brickBack != null)
		{
			return;
        }
		// A backId of 0 or below means no background.
		if (backId > 0)
		{
			DictMineLevelTileBack mineLevelTileBack = db.Get<DictMineLevelTileBack>(backId);
            brickBack = PoolUtil.SpawnTransform(Trans, brickBackPool, mineLevelTileBack.resName);
		}
	}

	private void CreateMonster()
	{
		if (monster != null)
		{
			return;
		}
		if (dictMineLevelTile.resMonsterId > 0)
		{
			DictMonster dictMonster = db.Get<DictMonster>(dictMineLevelTile.resMonsterId);
			FightRoleItem monsterRole = HeroUtil.SpawnFightHero(shakeTrans, dictMonster.resName);
			monsterRole.SetFightShowRole(dictMonster.resName, shakeTrans.position);
			monster = monsterRole.transform;
		}
	}

	/// <summary>
	/// Despawns every piece into its pool, the monster into "role", and then the tile itself into
	/// tilePool.
	/// </summary>
	public void Release()
	{
        ReleaseAppend();
		ReleaseRemain();
		ReleaseMonster();
		ReleaseBack();
        ReleaseBrick();
		PoolUtil.DespawnTransform(tilePool, Trans);
	}

	private void ReleaseAppend()
	{
		if (brickAppend != null)
		{
            PoolUtil.DespawnTransform(brickAppendPool, brickAppend);
            brickAppend = null;
		}
	}

	private void ReleaseRemain()
	{
		if (brickRemain != null)
		{
			PoolUtil.DespawnTransform(brickRemainPool, brickRemain);
            brickRemain = null;
		}
	}

	private void ReleaseMonster()
	{
		if (monster != null)
		{
			PoolUtil.DespawnTransform("role", monster);
            monster = null;
		}
	}

	private void ReleaseBack()
	{
		if (brickBack != null)
		{
			PoolUtil.DespawnTransform(brickBackPool, brickBack);
            brickBack = null;
		}
	}

	private void ReleaseBrick()
	{
		if (brick != null)
		{
			PoolUtil.DespawnTransform(brickPool, brick);
            brick = null;
		}
    }

    /// <summary>
    /// Spawns the hit effect at TopCenter, plays the sound and shakes shakeTrans, restoring its
    /// saved position when the tween completes.
    /// </summary>
    public void BeHit()
    {
        PoolUtil.SpawnTransform("effect", dictMineLevelTile.beHitEffect, TopCenter, Quaternion.identity);
        MasterAudio.PlaySound(dictMineLevelTile.beHitSound);
        shakeTrans.DOShakePosition(beHit.duration, beHit.strength, beHit.loops).OnComplete(OnBehitShakeComplete);
    }

    private void OnBehitShakeComplete()
    {
        shakeTrans.position = shakePosition;
    }

	public void Dead()
	{
        shakeTrans.DOShakePosition(dead.duration, dead.strength, dead.loops).OnComplete(OnDeadShakeComplete);
	}

	/// <summary>
	/// SetOpened(true) swaps the brick or monster for the remains after the shake and effect.
	/// </summary>
	private void OnDeadShakeComplete()
	{
        shakeTrans.position = shakePosition;
        PoolUtil.SpawnTransform("effect", dictMineLevelTile.deadEffect, TopCenter, Quaternion.identity);
		MasterAudio.PlaySound(dictMineLevelTile.deadSound);
		SetOpened(true);
    }

	/// <summary>
	/// A boss tile is one whose row lists any boss entries. IsChuansongmen tests chuansongArray the
	/// same way.
	/// </summary>
	public bool IsBossTile
	{
        get
        {
            if (dictMineLevelTile.bossArrayList.Count > 0)
            {
                return true;
            }
            return false;
        }
	}

	public bool IsChuansongmen
	{
        get
        {
            if (dictMineLevelTile.chuansongArray.Length > 0)
            {
                return true;
            }
            return false;
        }
	}

	#endregion private
}
