/*
 * Ends the current mine level by sending the current tile index and a chuansong flag. On success
 * it closes windows other than the backup and the fight windows. It dispatches LevelEndSignal with
 * the level type, the win flag under key 2 and the end info under key 3, then shows LevelWin or
 * LevelLost.
 */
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

class RequestOverMineLevel : MessageRequest
{
	public RequestOverMineLevel()
	{

	}

	public void Request(int curTileIndex, bool isChuansong)
	{
		Dictionary<byte, object> param = new Dictionary<byte, object>();
		param.Add((byte)2, curTileIndex);
		param.Add((byte)3, isChuansong);
		SetOperationRequest("server", (byte)17, param, true, false);
	}

	protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
	{
		if (returnCode != 0)
			return;

		// Unlike ShowLevelEndUi in RequestOpenMineLevelTile, the result window opens at once, with
		// no time-scale change or delay.
		ui.CloseAllShowWindowExceptBackup(new string[] { "FightHud", "LevelFight", "PvpFight" });

		MsgMineLevel mineLevel = dm.GetData<MsgMineLevel>();
		bool win = (bool)param[(byte)2];
		MsgMineLevelEnd endInfo = ProtocolUtil.Deserialize<MsgMineLevelEnd>((byte[])param[(byte)3]);
		GetInstance<LevelEndSignal>().Dispatch(mineLevel.levelType, win, endInfo);

		MsgPlayer player = dm.GetData<MsgPlayer>();
		if (win)
		{
			// A copy of the player's gettedHeroGroupList is passed, so the window's list is
			// separate from the stored one.
			ui.ShowWindow("LevelWin", new List<int>(player.gettedHeroGroupList));
		}
		else
		{
			ui.ShowWindow("LevelLost");
		}
	}
}
