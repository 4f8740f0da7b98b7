/*
 * Registers server message objects with the shared DataManager singleton, first replacing any null
 * collection fields with empty ones so later code can iterate or add without null checks. Each Add
 * method changes the object it is given and then passes that same instance to
 * DataManager.Instance.AddData. AddGlobal and AddServer pass theirs through unchanged.
 */
using System.Collections.Generic;
using HellWarriorsBase.Message;
using UnityEngine;

public class DataUtil
{
	/// <summary>
	/// Five collections get defaults here. A null field becomes an empty List or Dictionary. A
	/// collection that already exists, even an empty one, is kept, so server data is never
	/// overwritten.
	/// </summary>
	public static void AddPlayer(MsgPlayer player) {
		if (player.completedPutongLevelList == null) {
			player.completedPutongLevelList = new List<int>();
		}
		if (player.heroDict == null) {
			player.heroDict = new Dictionary<long, MsgHero>();
		}
		if (player.propDict == null) {
			player.propDict = new Dictionary<long, MsgProp>();
		}
		if (player.emailList == null) {
			player.emailList = new List<MsgEmail>();
		}
		if (player.gettedHeroGroupList == null) {
			player.gettedHeroGroupList = new List<int>();
		}
		DataManager.Instance.AddData(player);
	}

	/// <summary>
	/// Fills five null collections on the mine level in the same way as AddPlayer, including the
	/// two int-to-int[] dictionaries, before registering it.
	/// </summary>
	public static void AddMineLevel(MsgMineLevel mineLevel) {
		if (mineLevel.openedIndexList == null) {
			mineLevel.openedIndexList = new List<int>();
		}
		if (mineLevel.propDict == null) {
			mineLevel.propDict = new Dictionary<long, MsgProp>();
		}
		if (mineLevel.heroDict == null) {
			mineLevel.heroDict = new Dictionary<long, MsgHero>();
		}
		if (mineLevel.fenglinhuoshanLevel == null) {
			mineLevel.fenglinhuoshanLevel = new Dictionary<int, int[]>();
		}
		if (mineLevel.fenglinhuoshanLevelAdd == null) {
			mineLevel.fenglinhuoshanLevelAdd = new Dictionary<int, int[]>();
		}
		DataManager.Instance.AddData(mineLevel);
	}

	/// <summary>
	/// Only fightList and topList are defaulted; other pvpRank fields reach DataManager as they
	/// arrived.
	/// </summary>
	public static void AddPvpRank(MsgPvpRank pvpRank) {
		if (pvpRank.fightList == null) {
			pvpRank.fightList = new List<MsgPvpRankEnemy>();
		}
		if (pvpRank.topList == null) {
			pvpRank.topList = new List<MsgPvpRankEnemy>();
		}
		DataManager.Instance.AddData(pvpRank);
	}

	public static void AddGlobal(GameGlobal gg) {
		DataManager.Instance.AddData(gg);
	}

	public static void AddServer(GallaTra.Message.MsgGameServer server) {
		DataManager.Instance.AddData(server);
	}

	/// <summary>
	/// Defaults the two id lists to empty before registering the huodong object.
	/// </summary>
	public static void AddHuodong(MsgHuodong huodong) {
		if (huodong.buyBaoxiangIdList == null) {
			huodong.buyBaoxiangIdList = new List<int>();
		}
		if (huodong.buyZiyuanIdList == null) {
			huodong.buyZiyuanIdList = new List<int>();
		}
		
		DataManager.Instance.AddData(huodong);
	}
}
