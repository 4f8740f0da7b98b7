/*
 * Opens one tile of the current mine level. The response is kept in openLevelTile and the stored
 * level's tileIndex is updated. OpenLevelTileRequestCallbackSignal receives OnRequestCallback, so
 * the rest runs when the listener calls it. OnRequestCallback records the tile and depth, applies
 * power updates, and either plays a fight through OpenLevelTileFightSignal, whose completion calls
 * CreateGets, or calls CreateGets at once. CreateGets applies gains, signals buff, life and death
 * events, and ends the level, shows a gate or reports the tile finished.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using HellWarriorsBase.Message;
using HellWarriorsBase.Const;
using HellWarriorsBase.Table;
using HellWarriors;
using HellWarriors.Enum;
using DreamEngine.My;
using GallaTra;
using System.Security.Cryptography;
using System.Xml.Serialization;
using SimpleSQL;

class RequestOpenMineLevelTile : MessageRequest
{
	/// <summary>
	/// Shared between GetOperationResponse and the deferred OnRequestCallback. Each new response
	/// overwrites it, so the callback reads whichever response arrived last.
	/// </summary>
	MsgOpenLevelTile openLevelTile;

	public RequestOpenMineLevelTile()
	{

	}

	public void Request(int tileIndex)
	{
		Dictionary<byte, object> param = new Dictionary<byte, object>();
		param.Add((byte)2, tileIndex);
		SetOperationRequest("server", (byte)16, param, true, false);
	}

	protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
	{
		// Return code 100 starts a relogin through RequestLoginServerAgain instead of processing
		// the tile.
		if (returnCode == 100)
		{
			RequestLoginServerAgain requestLogin = new RequestLoginServerAgain();
			requestLogin.Request();
			return;
		}

		if (returnCode != 0)
		{
			return;
		}

		openLevelTile = ProtocolUtil.Deserialize<MsgOpenLevelTile>((byte[])param[(byte)2]);
		int tileIndex = openLevelTile.tileIndex;

		MsgPlayer player = dm.GetData<MsgPlayer>();
		MsgMineLevel mineLevel = dm.GetData<MsgMineLevel>();
		// Only the tile index is written now; the opened list, depth and props are updated when
		// the callback runs.
		mineLevel.tileIndex = tileIndex;

		GetInstance<OpenLevelTileRequestCallbackSignal>().Dispatch(tileIndex, OnRequestCallback);
	}

	void OnRequestCallback()
	{
		MsgPlayer player = dm.GetData<MsgPlayer>();
		MsgMineLevel mineLevel = dm.GetData<MsgMineLevel>();

		bool openSucceed = openLevelTile.openSucceed;
		int depth = openLevelTile.depth;
		int levelResult = openLevelTile.levelResult;

		// The check keeps openedIndexList free of duplicates when the same tile index comes back
		// twice.
		if (!mineLevel.openedIndexList.Contains(openLevelTile.tileIndex))
		{
			mineLevel.openedIndexList.Add(openLevelTile.tileIndex);
		}

		mineLevel.depth = depth;
		GetInstance<UpdateLevelDepthSignal>().Dispatch();

		// Read before the power and prop updates below change propDict, so jiGone reflects the
		// count before this tile. For example, a count of 25 gives jiGone true even if this tile
		// lowers it.
		long temp1 = PlayerUtil.GetPropCount(mineLevel.propDict, 3);
		bool jiGone = (temp1 >= 20L);

		// A failed open with levelResult 2 ends the level as a loss at once. Any other failed open
		// still applies its gains through CreateGets. Neither path reaches the monster or guide
		// logic below.
		if (!openSucceed)
		{
			if (levelResult == 2)
			{
				GetInstance<LevelEndSignal>().Dispatch(mineLevel.levelType, false, openLevelTile.endInfo);
				ShowLevelEndUi(false, null);
			}
			else
			{
				CreateGets(openLevelTile);
			}
			return;
		}

		if (openLevelTile.levelPowerUpdateList != null && openLevelTile.levelPowerUpdateList.Count > 0)
		{
			Debug.Log("LevelPowerUpdate");
			List<int> dirtyList;
			PlayerUtil.UpdateProps(mineLevel.propDict, openLevelTile.levelPowerUpdateList, out dirtyList);
			GetInstance<UpdateLevelPowerSignal>().Dispatch();

			// In wuxian levels the player's energy is set equal to the level's energy prop, and
			// UpdatePropsSignal reports only energy as changed.
			if (mineLevel.levelType == (int)EnumGameLevelType.wuxian)
			{
				PlayerUtil.SetProp(player, EnumProp.energy, PlayerUtil.GetPropCount(mineLevel.propDict, EnumProp.energy));
				GetInstance<UpdatePropsSignal>().Dispatch(new List<int>() { EnumProp.energy });
			}
		}

		// With monsters present, CreateGets runs from the fight signal's completion delegate
		// rather than here; with no monsters, gains apply immediately.
		if (openLevelTile.levelMonsters != null && openLevelTile.levelMonsters.Count > 0)
		{
			CreateMonsters(openLevelTile);
		}
		else
		{
			CreateGets(openLevelTile);
		}

		// Guide and alert checks apply only to putong levels whose tile result is has_monster.
		if (mineLevel.levelType == (int)EnumGameLevelType.putong)
		{
			if (levelResult == (int)EnumLevelResult.has_monster)
			{
				long temp2 = PlayerUtil.GetPropCount(mineLevel.propDict, EnumProp.energy);
				// The jie guide shows when prop 3 was at least 20 before this tile, energy is now
				// below 20, and the guide count is under guideTimes of DictMineLevelTileGuide
				// entry 10. For example, with guideTimes 2 and a count of 1, it shows, the count
				// becomes 2, and it does not show again.
				if (jiGone && temp2 < 20L && player.tileGuideTimesArray[(int)EnumTileGuideType.jie] < db.Get<DictMineLevelTileGuide>(10).guideTimes)
				{
					// The count is raised on the stored player object, which the limit check above
					// reads on later tiles.
					player.tileGuideTimesArray[(int)EnumTileGuideType.jie]++;

					ui.ShowWindow("Jiaoxue", 1, EnumTileGuideType.jie);
				}

				// Independent of the guide: any energy count below 10 after this tile raises
				// JieAlertSignal.
				if (PlayerUtil.GetPropCount(mineLevel.propDict, EnumProp.energy) < 10L)
				{
					GetInstance<JieAlertSignal>().Dispatch();
				}
			}
		}
	}

	/// <summary>
	/// Hands the whole tile response to the fight listener, with a completion delegate that applies
	/// the tile's gains through CreateGets.
	/// </summary>
	void CreateMonsters(MsgOpenLevelTile openLevelTile)
	{
		Debug.Log("fight isBoss:" + openLevelTile.isBoss + ", fightResult:" + openLevelTile.fightProces.fightResult);

		MsgMineLevel mineLevel = dm.GetData<MsgMineLevel>();
		List<MsgFightUnit> levelMonsters = openLevelTile.levelMonsters;
		MsgFightProcess fightProcess = openLevelTile.fightProces;
		int index = openLevelTile.tileIndex;
		int levelResult = openLevelTile.levelResult;
		GetInstance<OpenLevelTileFightSignal>().Dispatch(openLevelTile, delegate ()
		{ CreateGets(openLevelTile); });
	}

	/// <summary>
	/// Applies the gains in a tile response to the stored level and signals each kind with the tile
	/// index, skipping any list that is null or empty, then decides the tile's outcome.
	/// </summary>
	void CreateGets(MsgOpenLevelTile openLevelTile)
	{
		MsgPlayer player = dm.GetData<MsgPlayer>();
		MsgMineLevel mineLevel = dm.GetData<MsgMineLevel>();
		if (openLevelTile.levelPropUpdateList != null && openLevelTile.levelPropUpdateList.Count > 0)
		{
			Debug.Log("LevelPropUpdate");
			List<int> dirtyList;
			PlayerUtil.UpdateProps(mineLevel.propDict, openLevelTile.levelPropUpdateList, out dirtyList);
			GetInstance<OpenLevelTileGetPropSignal>().Dispatch(openLevelTile.tileIndex, openLevelTile.levelPropUpdateList);

			if (mineLevel.levelType == (int)EnumGameLevelType.wuxian)
			{
				PlayerUtil.SetProp(player, EnumProp.energy, PlayerUtil.GetPropCount(mineLevel.propDict, EnumProp.energy));
				GetInstance<UpdatePropsSignal>().Dispatch(new List<int>() { EnumProp.energy });
			}
		}
		if (openLevelTile.levelHeroUpdateList != null && openLevelTile.levelHeroUpdateList.Count > 0)
		{
			Debug.Log("LevelHeroUpdate");
			PlayerUtil.UpdateHeros(mineLevel.heroDict, openLevelTile.levelHeroUpdateList);
			GetInstance<OpenLevelTileGetHeroSignal>().Dispatch(openLevelTile.tileIndex, openLevelTile.levelHeroUpdateList);
		}
		if (openLevelTile.levelAttributeUpdateList != null && openLevelTile.levelAttributeUpdateList.Count > 0)
		{
			Debug.Log("LevelAttributeUpdate");
			LevelUtil.UpdateAttributes(mineLevel.fenglinhuoshanLevelAdd, openLevelTile.levelAttributeUpdateList);
			GetInstance<OpenLevelTileGetAttributeSignal>().Dispatch(openLevelTile.tileIndex, openLevelTile.levelAttributeUpdateList);
		}

		if (openLevelTile.firstBuffUpdateList != null && openLevelTile.firstBuffUpdateList.Count > 0)
		{
			Debug.Log("LevelBuffUpdate");
			GetInstance<OpenLevelTileGetBuffSignal>().Dispatch(openLevelTile.tileIndex, openLevelTile.firstBuffUpdateList);
		}
		if (openLevelTile.firstLifeChangeList != null && openLevelTile.firstLifeChangeList.Count > 0)
		{
			Debug.Log("LevelLifeChange");
			GetInstance<OpenLevelTileLifeChangeSignal>().Dispatch(openLevelTile.tileIndex, openLevelTile.firstLifeChangeList);
		}
		if (openLevelTile.levelDeadUnits != null && openLevelTile.levelDeadUnits.Count > 0)
		{
			Debug.Log("LevelDeadUnits");
			GetInstance<OpenLevelTileUnitDeadSignal>().Dispatch(openLevelTile.tileIndex, openLevelTile.levelDeadUnits);
		}

		// The teleport check comes first, so a chuansong response never ends the level here; only
		// wuxian levels show the gate.
		if (openLevelTile.isChuansong)
		{
			Debug.Log("Chuansong");

			if (mineLevel.levelType == (int)EnumGameLevelType.wuxian)
			{
				LevelUtil.ShowChuansongmen(openLevelTile.tileIndex, mineLevel.dictMineLevelId);
			}
		}
		else if (openLevelTile.levelResult == (int)EnumLevelResult.fail)
		{
			// On failure LevelEndSignal fires before the delayed loss window is scheduled.
			GetInstance<LevelEndSignal>().Dispatch(mineLevel.levelType, false, openLevelTile.endInfo);
			ShowLevelEndUi(false, null);
		}
		else if (openLevelTile.levelResult == (int)EnumLevelResult.success)
		{
			// On success the end UI is scheduled before LevelEndSignal fires. It receives a copy
			// of gettedHeroGroupList, so later changes to the player's list do not reach the win
			// window.
			ShowLevelEndUi(true, new List<int>(player.gettedHeroGroupList));
			GetInstance<LevelEndSignal>().Dispatch(mineLevel.levelType, true, openLevelTile.endInfo);
		}
		else
		{
			// With no outcome, listeners are told the tile is done.
			GetInstance<OpenLevelTileFinishedSignal>().Dispatch();
		}
	}

	/// <summary>
	/// Closes all windows except the backup and the three fight windows, then runs the game at 0.2
	/// time scale. After a 0.5 delay it restores scale 1 and shows LevelWin with the group list, or
	/// LevelLost.
	/// </summary>
	public void ShowLevelEndUi(bool win, List<int> gettedHeroGroupList)
	{
		ui.CloseAllShowWindowExceptBackup(new[] { "FightHud", "LevelFight", "PvpFight" });
		Time.timeScale = 0.2f;
		CoroutineManager.Delay(0.5f, delegate ()
		{
			Time.timeScale = 1;
			if (win)
			{
				ui.ShowWindow("LevelWin", gettedHeroGroupList);
			}
			else
			{
				ui.ShowWindow("LevelLost");
			}
		});
	}
}
