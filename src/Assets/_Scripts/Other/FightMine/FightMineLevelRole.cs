/*
 * Drives the player's team and a temporary monster team across a mine level's tile grid, moving
 * both along one shared spline. Init builds the player camp and an AStar over the opened tiles.
 * MovePlayerToTileProcess paths to a target tile and walks to the tile before it, then hands
 * control out through a callback; on resume the camp either walks onto an opened tile or keeps
 * charging a closed one until its hit count runs out. OpenLevelTileFight rebuilds a path from the
 * spline's second-to-last id, rushes both camps together, plays the fight through fightHit, then
 * walks the player to the spline end. Tile-opening results (props, heroes, attributes, buffs, life
 * changes, deaths) become signals and HUD text.
 */
using UnityEngine;
using Hellwarriors.Event;
using System.Collections.Generic;
using HellWarriorsBase.Table;
using System;
using HellWarriorsBase.Message;

public class FightMineLevelRole : BaseMono
{
	public Transform roleRoot;
    /// <summary>
    /// MoveProcess queues each non-empty camp's move here, and OnMonsterRushEnd reads its move
    /// count to tell when both rush moves are done.
    /// </summary>
    public FightSplineMove splinePath;
    /// <summary>
    /// One path shared by both camps. CreateHitTileObject and MonsterRushProcess rebuild it in
    /// place, and MonsterRushProcess reads the ids that the previous rebuild left behind.
    /// </summary>
    public BaseSpline spline;
    public FightHit fightHit;

    private FightMineLevel level;
	private MsgMineLevel mineLevel;
	private DictMineLevel dictMineLevel;
	/// <summary>
	/// Tile index where the monster-rush path starts: half the level width, truncated, so a width
	/// of 7 gives 3.
	/// </summary>
	private int beginIndex;
	private FightRoleCamp playerCamp;
	private FightRoleCamp monsterCamp;
    private AStar aStar;
	private Action<bool, Vector3> onSetCameraPosition;
	private MsgOpenLevelTile openLevelTile;
	private Action openLevelTileCallback;
	/// <summary>
	/// Target tile for both the fight flow and the move-to-tile flow. Each entry point overwrites
	/// it, and the later callbacks read it back.
	/// </summary>
	private int tileId;
	private Action<int, Action> playerMoveToLastTileCallback;
	private Action<int> playerMoveToTileCallback;
    /// <summary>
    /// Plan for the current move-to-tile sequence. The chained callbacks read it and decrement its
    /// hit count instead of passing it along.
    /// </summary>
    private HitTileObject playerMoveToTileHitTileObject;

    public float moveSpeed = 5f;
    public float hitTileSpeed = 8f;
    /// <summary>
    /// Each charge stops this far short of the target tile's spline distance. After a hit the camp
    /// backs off a further hitTileBackDistance before charging again.
    /// </summary>
    public float hitTileDistance = 0.8f;
    public float hitTileBackDistance = 1f;
    public float hitDelay = 0.5f;
    /// <summary>
    /// Gap between the player's rush stopping point and the rear of the monster camp.
    /// </summary>
    public float fightBeginDistance = 1.0f;

	/// <summary>
	/// Rush speeds are set so that the player's and the monsters' gaps to the spline end, divided
	/// by the speed, equal this many seconds.
	/// </summary>
	public float monsterRushMoveTime = 0.1f;
	public float monsterRushWaitTime = 0.1f;

	#region public

	/// <summary>
	/// Must run before the other members. It loads the level table row, places the player camp on
	/// the current tile, builds AStar from the opened tiles and registers OnRoleDead. The buff
	/// signal goes out only if the camp holds at least one role.
	/// </summary>
	public void Init(FightMineLevel level, MsgMineLevel mineLevel, Action<bool, Vector3> onSetCameraPosition)
	{
		this.level = level;
		this.mineLevel = mineLevel;
		dictMineLevel = db.Get<DictMineLevel>(mineLevel.dictMineLevelId);
        beginIndex = (int)(dictMineLevel.width * 0.5f);
		this.onSetCameraPosition = onSetCameraPosition;

        playerCamp = new FightRoleCamp(null, mineLevel.fightUnits, mineLevel.fenglinhuoshanLevel, 1, roleRoot, false);
        playerCamp.SetPosition(level.GetTilePosition(mineLevel.tileIndex));
        aStar = new AStar(dictMineLevel.width, dictMineLevel.height, mineLevel.openedIndexList);
		if (playerCamp.CampCurCount > 0)
        {
			GetInstance<UpdateBuffRemainTimesSignal>().Dispatch(playerCamp.GetRole(0).FightUnit.buffDict);
        }
        playerCamp.onRoleDead = OnRoleDead;

        GetInstance<MineLevelFightSignal>().Dispatch(playerCamp);
    }

    /// <summary>
    /// After a death, this re-broadcasts buffs from the role now at index 0 and shows its life bar.
    /// It does nothing once the camp is empty.
    /// </summary>
    private void OnRoleDead(FightRoleItem role)
    {
        if (playerCamp.CampCurCount > 0)
        {
            GetInstance<UpdateBuffRemainTimesSignal>().Dispatch(playerCamp.GetRole(0).FightUnit.buffDict);
            playerCamp.GetRole(0).ShowHudLifeBar();
        }
    }

    public int GetLevelWidth()
    {
        return dictMineLevel.width;
    }
    
    public int GetLevelHeight()
    {
        return dictMineLevel.height;
    }

    public List<int> GetOpenedTileIds()
    {
        return mineLevel.openedIndexList;
    }

    public void OpenLevelTileGetProps(int tileId, List<MsgPropUpdate> propUpdateList)
    {
        GetInstance<UpdateLevelGetPropsSignal>().Dispatch(level.TileDict[tileId].Trans.position, propUpdateList);

        if (playerCamp.CampCurCount > 0)
        {
            bool isLightChange = false;
            for (int i = 0; i < propUpdateList.Count; i++)
            {
                // Ids 8 and 9 both change the camp light. They are flagged here and applied once,
                // after the loop.
                if (propUpdateList[i].prop.dictId == 8 || propUpdateList[i].prop.dictId == 9)
                {
                    isLightChange = true;
                }
                if (propUpdateList[i].prop.dictId == 8)
                {
                    GetInstance<UpdateHeianRemainTimesSignal>().Dispatch((int)propUpdateList[i].prop.number);
                }
                if (propUpdateList[i].prop.dictId == 9)
                {
                    GetInstance<UpdateHuobaRemainTimesSignal>().Dispatch((int)propUpdateList[i].prop.number);
                }
                // Id 8 only updates its remaining count and shows no HUD text.
                if (propUpdateList[i].prop.dictId == 8)
                {
                    continue;
                }
                DictProp prop = db.Get<DictProp>(propUpdateList[i].prop.dictId);
                // Negative counts already carry a minus sign, so only zero and positive counts get
                // a "+": 3 gives "+3", 0 gives "+0" and -2 gives "-2".
                string changeContent = string.Empty + propUpdateList[i].changedCount;
                if (propUpdateList[i].changedCount >= 0)
                {
                    changeContent = "+" + changeContent;
                }
                GetInstance<FightHudTextSignal>().Dispatch(playerCamp.GetRole(0).hudNumberTrans, string.Format("{0}{1}", prop.name, changeContent), Color.white);

            }
            if (isLightChange)
            {
                DarkTonic.MasterAudio.MasterAudio.PlaySound("sound_battle_huoba");
                SetLight();
            }
        }
    }

    /// <summary>
    /// Reads the current totals for props 8 and 9 from mineLevel.propDict and tells the camp only
    /// whether each total is above zero.
    /// </summary>
    public void SetLight()
    {
        int heiAnCnt = (int)PlayerUtil.GetPropCount(mineLevel.propDict, 8);
        int huoBaCnt = (int)PlayerUtil.GetPropCount(mineLevel.propDict, 9);
        playerCamp.SetLight((heiAnCnt > 0), (huoBaCnt > 0));
    }

    /// <summary>
    /// Shows one "name+1" line per hero update. The tile-position signal goes out even when the
    /// camp is empty.
    /// </summary>
    public void OpenLevelTileGetHeros(int tileId, List<MsgHeroUpdate> heroUpdateList)
    {
        GetInstance<UpdateLevelGetHerosSignal>().Dispatch(level.TileDict[tileId].Trans.position, heroUpdateList);
        if (playerCamp.CampCurCount > 0)
        {
            for (int i = 0; i < heroUpdateList.Count; i++)
            {
                DictHero hero = db.Get<DictHero>(heroUpdateList[i].hero.dictId);

                GetInstance<FightHudTextSignal>().Dispatch(playerCamp.GetRole(0).hudNumberTrans, string.Format("{0}+1", hero.name), Color.white);

			}
        }
	}

	/// <summary>
	/// Only the first entry of changedAttributeData is shown, so every update needs at least one
	/// entry.
	/// </summary>
	public void OpenLevelTileGetAttributes(int tileId, List<MsgAttributeUpdate> attributeUpdateList)
    {
        GetInstance<UpdateLevelGetAttributesSignal>().Dispatch(level.TileDict[tileId].Trans.position, attributeUpdateList);

        if (playerCamp.CampCurCount > 0)
        {
            for (int i = 0; i < attributeUpdateList.Count; i++)
            {
                DictFightAttributeType attribute = db.Get <DictFightAttributeType> (attributeUpdateList[i].attributeType);
                GetInstance<FightHudTextSignal>().Dispatch(playerCamp.GetRole(0).hudNumberTrans, string.Format("{0}+{1}", attribute.name, attributeUpdateList[i].changedAttributeData[0]), Color.green);

            }
        }
    }

	/// <summary>
	/// CreateFo gets the player camp and no opponent before the buff updates are applied. The buffs
	/// of role 0 are then re-broadcast.
	/// </summary>
	public void OpenLevelTileFirstUnitBuffUpdates(int tileId, List<MsgFightBuffUpdate> buffUpdateList)
	{
		fightHit.CreateFo(playerCamp, null);
		for (int i = 0; i < buffUpdateList.Count; i++)
		{
			fightHit.UpdateBuff(buffUpdateList[i]);
		}
		if (playerCamp.CampCurCount > 0)
		{
			GetInstance<UpdateBuffRemainTimesSignal>().Dispatch(playerCamp.GetRole(0).FightUnit.buffDict);
		}
	}

	/// <summary>
	/// fromLife and toLife are scratch values passed by reference to each LifeChange call. Their
	/// final values are not read here.
	/// </summary>
	public void OpenLevelTileFirstUnitLifeChanges(int tileId, List<MsgFightLifeChange> lifeChangeList)
	{
		fightHit.CreateFo(playerCamp, null);
		int fromLife = 0;
		int toLife = 0;
		for (int i = 0; i < lifeChangeList.Count; i++)
		{
			fightHit.LifeChange(lifeChangeList[i], ref fromLife, ref toLife);
		}
	}

	public void OpenLevelTileUnitDead(int tileId, List<MsgFightUnitId> deadUnitList)
	{
		fightHit.CreateFo(playerCamp, null);
		for (int i = 0; i < deadUnitList.Count; i++)
		{
            // The unit's camp slot goes to SetSecondPrepare before fightHit deletes the unit.
            playerCamp.SetSecondPrepare(deadUnitList[i].campIndex);

            fightHit.DeleteUnit(deadUnitList[i]);
		}
	}

	/// <summary>
	/// Entry point for a tile fight. It stores the message and the completion callback, then starts
	/// the rush; the rest runs through callbacks and ends in openLevelTileCallback.
	/// </summary>
	public void OpenLevelTileFight(MsgOpenLevelTile openLevelTile, Action openLevelTileCallback)
	{
		this.openLevelTile = openLevelTile;
		this.openLevelTileCallback = openLevelTileCallback;
		tileId = openLevelTile.tileIndex;
		MonsterRushProcess();
	}

	private void OnFight()
	{
		fightHit.CreateFo(playerCamp, monsterCamp);
		// Binds both camps and plays the recorded fightProces along the shared spline. OnFightEnd
		// runs once playback finishes.
		fightHit.Fight(splinePath, spline, openLevelTile.fightProces, onSetCameraPosition, OnFightEnd);
	}

	private void OnFightEnd()
	{
        playerCamp.SetCampHide();
        playerCamp.SetAnimation(RoleAnimation.move);
		// The player walks to the spline end, which is the fought tile, before the completion
		// callback fires.
		MoveProcess(playerCamp, spline.Length, moveSpeed, true, true, OnOpenLevelTileFightEnd);
	}

	private void OnOpenLevelTileFightEnd()
	{
        playerCamp.SetAnimation(RoleAnimation.wait);
		if (openLevelTileCallback != null)
		{
			openLevelTileCallback();
		}
	}

	/// <summary>
	/// Walks from mineLevel.tileIndex toward tileId. If no path of two or more tiles exists, the
	/// target counts as reached at once. Otherwise the camp walks to the tile before the target,
	/// and playerMoveToLastTileCallback gets that tile id plus HitTileProcess, which the caller
	/// invokes to continue.
	/// </summary>
	public void MovePlayerToTileProcess(int tileId, Action<int, Action> playerMoveToLastTileCallback, Action<int> playerMoveToTileCallback)
	{
		this.tileId = tileId;
		this.playerMoveToLastTileCallback = playerMoveToLastTileCallback;
		this.playerMoveToTileCallback = playerMoveToTileCallback;
        playerMoveToTileHitTileObject = CreateHitTileObject(mineLevel.tileIndex, tileId);
		if (playerMoveToTileHitTileObject == null)
		{
			OnMoveToTileSuccess();
			return;
		}

        playerCamp.SetAnimation(RoleAnimation.move);
        MoveProcess(playerCamp, playerMoveToTileHitTileObject.lastTileDistance, moveSpeed, true, true, OnMoveToHitLastTile);
	}

	private void OnMoveToHitLastTile()
	{
        playerCamp.SetAnimation(RoleAnimation.wait);

		if (playerMoveToLastTileCallback != null)
		{
            // The camp waits on the neighbouring tile until the caller invokes HitTileProcess.
            playerMoveToLastTileCallback(playerMoveToTileHitTileObject.lastTileId, HitTileProcess);
		}
	}

	private void HitTileProcess()
	{
        // The open state is read now, after the outside callback, not when the path was planned.
        if (level.TileDict[tileId].IsOpened)
        {
            playerCamp.SetAnimation(RoleAnimation.move);
            MoveProcess(playerCamp, playerMoveToTileHitTileObject.tileDistance, moveSpeed, true, true, OnMoveToTileSuccess);
        }
		else
        {
			HitTileProcess(true);
        }
	}

	/// <summary>
	/// Runs AStar, rebuilds the shared spline through the path, attaches the player camp and
	/// measures the spline distances of the second-to-last tile and of the target. For example,
	/// path [12, 13, 20] gives lastTileId 13. Returns null when the path has fewer than two ids.
	/// </summary>
	private HitTileObject CreateHitTileObject(int fromId, int tileId)
	{
		if (!level.TileDict.ContainsKey(tileId))
		{
			Debug.Log("CreateHitTileObject error: fromId = " + fromId + ", tileId = " + tileId + ", count = " + level.TileDict.Count);
		}
		// The hit count is copied into the plan. The sequence decrements the copy, not the tile's
		// own count.
		int hitTimes = level.TileDict[tileId].HitTimes;
        List<int> pathIds = aStar.CalcPathIds(fromId, tileId);

		// 绕开墙到达后退到终点的最后一格（距离：如果原点就是终点则没有距离）
		if (pathIds.Count < 2)
		{
			return null;
		}
        UpdateSpline(spline, pathIds);

        playerCamp.SetSpline(spline, false);
        float lastTileDistance = spline.GetClosestDistance(level.TileDict[pathIds[pathIds.Count - 2]].Trans.position);

		// 退回终点与终点的距离
		float tileDistance = spline.GetClosestDistance(level.TileDict[tileId].Trans.position);

        HitTileObject hitTileObject = new HitTileObject();
		hitTileObject.tile = level.TileDict[tileId];
		hitTileObject.hitTimes = hitTimes;
		hitTileObject.lastTileId = pathIds[pathIds.Count - 2];
		hitTileObject.lastTileDistance = lastTileDistance;
		hitTileObject.tileDistance = tileDistance;
        return hitTileObject;
	}

	private void OnMoveToTileSuccess()
	{
        playerCamp.SetAnimation(RoleAnimation.wait);
		if (playerMoveToTileCallback != null)
		{
			playerMoveToTileCallback(tileId);
		}
	}

	/// <summary>
	/// With no hits left, the camp walks onto the tile at hitTileSpeed. Otherwise it charges in
	/// attack animation to tileDistance - hitTileDistance; tileDistance 6 with 0.8 stops the charge
	/// at 5.2.
	/// </summary>
	private void HitTileProcess(bool updateCameraPosition)
	{
		if (playerMoveToTileHitTileObject.hitTimes <= 0)
		{
            playerCamp.SetAnimation(RoleAnimation.move);
            MoveProcess(playerCamp, playerMoveToTileHitTileObject.tileDistance, hitTileSpeed, updateCameraPosition, true, OnMoveToTileSuccess);
        }
		else
		{
			// 向前撞击
            playerCamp.SetAnimation(RoleAnimation.attack);
            MoveProcess(playerCamp, playerMoveToTileHitTileObject.tileDistance - hitTileDistance, hitTileSpeed, updateCameraPosition, true, OnHitTileMoveToTileEnd);
		}
	}

	private void OnHitTileMoveToTileEnd()
	{
		// 前进一次表示被撞
        playerMoveToTileHitTileObject.hitTimes -= 1;
        playerMoveToTileHitTileObject.tile.BeHit();
		// Waits hitDelay seconds before deciding whether to break the tile or back off.
		CoroutineManager.Delay(hitDelay, OnHitTileMoveToTileDelayEnd);
	}

	/// <summary>
	/// Two hits with tileDistance 6 run like this: charge to 5.2, count 2→1, back to 4.2, charge
	/// again, count 1→0. The tile then dies and the camp walks onto it at moveSpeed.
	/// </summary>
	private void OnHitTileMoveToTileDelayEnd()
	{
		if (playerMoveToTileHitTileObject.hitTimes == 0)
		{
			// 撞碎
            playerMoveToTileHitTileObject.tile.Dead();
			OnMovePlayerHitTileEnd();
		}
		else
		{
            // Backs off without moving the camera. The repeat charge also passes false, so it
            // skips camera updates too.
            MoveProcess(playerCamp, playerMoveToTileHitTileObject.tileDistance - hitTileDistance - hitTileBackDistance, hitTileSpeed, false, true, OnHitTileMoveRepeat);
		}
	}

	private void OnMovePlayerHitTileEnd()
	{
        playerCamp.SetAnimation(RoleAnimation.move);
        MoveProcess(playerCamp, playerMoveToTileHitTileObject.tileDistance, moveSpeed, true, true, OnMoveToTileSuccess);
    }

	// 重复再走一次将player移动到瓦片上
	private void OnHitTileMoveRepeat()
	{
        HitTileProcess(false);
    }

	#endregion public
	#region private

	// 怪物冲锋，场景里怪物的冲锋队和玩家的队一起前进
	private void MonsterRushProcess()
	{
        if (monsterCamp != null)
        {
            monsterCamp.Release();
        }
        int lastIndex = spline.Ids[spline.Ids.Count - 2];
        List<int> ids = aStar.CalcPathIds(beginIndex, lastIndex);
        ids.Add(tileId);
		string message = string.Empty;
		for (int i = 0; i < ids.Count; i++)
		{
			message += ids[i] + ", ";
		}

		UpdateSpline(spline, ids);
        playerCamp.SetSpline(spline, false);
		// Monsters spawn at the spline end, on the fight tile, and move backwards toward the
		// player.
		monsterCamp = new FightRoleCamp(null, openLevelTile.levelMonsters, null, 2, roleRoot, openLevelTile.isBoss);
		monsterCamp.SetSpline(spline, true);
		monsterCamp.SetSplinePosition(spline.Length, false);
        // Example: Length 10, CampWidth 2 and fightBeginDistance 1 give fromDistance 8,
        // viewDistance 7 and a camera centre of 7.5. Monsters move at (10-8)/0.1 = 20 and the
        // player at (10-7)/0.1 = 30.
        float toDistance = spline.Length;
        float fromDistance = toDistance - monsterCamp.CampWidth;
        float viewDistance = fromDistance - fightBeginDistance;
		float viewDistanceCenter = (viewDistance + fromDistance) * 0.5f;
        Vector3 viewPosition = spline.GetPosition(viewDistanceCenter);
        if (onSetCameraPosition != null)
        {
            onSetCameraPosition(true, viewPosition);
        }

        playerCamp.SetAnimation(RoleAnimation.move);
        // Neither rush move drives the camera; it was placed once, at viewPosition, above.
        MoveProcess(playerCamp, viewDistance, (toDistance - viewDistance) / monsterRushMoveTime, false, true, OnMonsterRushEnd);
        monsterCamp.SetAnimation(RoleAnimation.move);
        MoveProcess(monsterCamp, fromDistance, (toDistance - fromDistance) / monsterRushMoveTime, false, false, OnMonsterRushEnd);
	}

	/// <summary>
	/// Both rush moves end here. The body continues only when splinePath reports zero moves, so the
	/// fight starts after the later of the two.
	/// </summary>
	private void OnMonsterRushEnd()
	{
        if (splinePath.SplineMovesCount == 0)
        {
            playerCamp.SetCampShow();
            monsterCamp.SetCampShow();
            CoroutineManager.Delay(monsterRushWaitTime, OnMonsterRushDelayEnd);
        }
    }

	private void OnMonsterRushDelayEnd()
	{
		// On boss tiles, the boss-appear signal receives OnFight and starts the fight.
		if (openLevelTile.isBoss)
		{
			GetInstance<FightBossAppearSignal>().Dispatch(OnFight);
		}
		else
		{
			OnFight();
		}
	}
    
    private void UpdateSpline(BaseSpline spline, List<int> ids)
    {
        List<SplineNode> splineNodes = GetPathNodes(ids);
        spline.UpdateSpline(ids, splineNodes);
    }

	/// <summary>
	/// Ids missing from TileDict are skipped, so the node list can be shorter than the id list.
	/// </summary>
	private List<SplineNode> GetPathNodes(List<int> pathIds)
	{
		List<SplineNode> pathNodes = new List<SplineNode>();
		for (int i = 0; i < pathIds.Count; i++)
		{
			if (level.TileDict.ContainsKey(pathIds[i]))
			{
				pathNodes.Add(level.TileDict[pathIds[i]].SplineNode);
			}
		}
		return pathNodes;
	}

	/// <summary>
	/// For an empty camp, this calls moveEndCallback immediately and returns. Otherwise it queues a
	/// move on the shared spline from the camp's current SplineDistance to toDis at moveSpeed. Each
	/// step places the camp and, when updateCameraPosition is set, recentres the camera on it.
	/// </summary>
	private void MoveProcess(FightRoleCamp camp, float toDis, float moveSpeed, bool updateCameraPosition, bool isForward, Action moveEndCallback)
	{
		if (camp.CampCurCount == 0)
		{
			if (moveEndCallback != null)
			{
				moveEndCallback();
			}
			return;
		}
        
        splinePath.Add(spline, camp.SplineDistance, toDis, moveSpeed, delegate(float distance)
		{
			camp.UpdateSplinePosition(distance, isForward);
			if (updateCameraPosition && onSetCameraPosition != null)
			{
				onSetCameraPosition(false, camp.Position);
			}
		},
		moveEndCallback);
	}

    #endregion private

    /// <summary>
    /// Releases the spline and both camps, and clears the camp references so OnCameraPositionUpdate
    /// skips them afterwards.
    /// </summary>
    public void Release()
    {
        if (spline != null)
        {
            spline.Release();
        }
        if (playerCamp != null)
        {
            playerCamp.Release();
            playerCamp = null;
        }
        if (monsterCamp != null)
        {
            monsterCamp.Release();
            monsterCamp = null;
        }
        splinePath.Release();
    }

    public void OnCameraPositionUpdate()
    {
        if (playerCamp != null)
        {
            playerCamp.OnCameraPositionUpdate();
        }
        if (monsterCamp != null)
        {
            monsterCamp.OnCameraPositionUpdate();
        }
    }

    /// <summary>
    /// Plan built by CreateHitTileObject: the target tile, a hit counter that the sequence
    /// decrements, the neighbouring tile, and the spline distances of both tiles.
    /// </summary>
    public class HitTileObject
    {
        public FightMineLevelTile tile { get; set; }
        public int hitTimes { get; set; }
        public int lastTileId { get; set; }
        public float lastTileDistance { get; set; }
        public float tileDistance { get; set; }
    }
}
