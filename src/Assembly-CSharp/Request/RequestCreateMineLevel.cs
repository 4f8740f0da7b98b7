/*
 * Starts a mine level in two steps: Request stores the level id and shows the FightTransition
 * window, and the window's shown callback sends the server request with that id under key 2. On a
 * zero return code the level record is stored and a type-specific payload under key 3 is
 * dispatched. The previous fight is then released and windows other than the backup are closed. A
 * begin callback is installed on FightMineLevel before its scene loads. On a nonzero code only the
 * transition window is closed.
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

public class RequestCreateMineLevel : MessageRequest
{
	/// <summary>
	/// Kept between Request and OnShown because the send waits until the transition window has been
	/// shown.
	/// </summary>
	int dictMineLevelId;

	public RequestCreateMineLevel()
	{
	}

	public void Request(int dictMineLevelId)
	{
		this.dictMineLevelId = dictMineLevelId;

		ui.ShowWindow("FightTransition", new Action(OnShown));
	}

	void OnShown()
	{
		Dictionary<byte, object> param = new Dictionary<byte, object>();
		param.Add((byte)2, dictMineLevelId);
		SetOperationRequest("server", (byte)14, param, true, false);
	}

	protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
	{
		if (returnCode != 0)
		{
			ui.CloseWindow("FightTransition");
			return;
		}

		MsgMineLevel mineLevel = ProtocolUtil.Deserialize<MsgMineLevel>((byte[])param[(byte)2]);
		DataUtil.AddMineLevel(mineLevel);

		MsgPlayer player = dm.GetData<MsgPlayer>();
		// Key 3 is read as a MsgPlayerUpdate for putong levels and as a MsgCountDownTimeUp for
		// wuxian levels; any other level type leaves it unread.
		switch ((EnumGameLevelType)mineLevel.levelType)
		{
			case EnumGameLevelType.putong:
				MsgPlayerUpdate pu = ProtocolUtil.Deserialize<MsgPlayerUpdate>((byte[])param[(byte)3]);
				GetInstance<PlayerUpdateSignal>().Dispatch(pu);
				break;
			case EnumGameLevelType.wuxian:
				MsgCountDownTimeUp cd = ProtocolUtil.Deserialize<MsgCountDownTimeUp>((byte[])param[(byte)3]);
				GetInstance<WuxianLevelTimeUpSignal>().Dispatch(cd);
				break;
		}

		GetInstance<ReleaseFightSignal>().Dispatch();

		ui.CloseAllShowWindowExceptBackup(new string[0]);

		// Assigned before LoadScene so it is in place when the scene's fight begins. It shows
		// LevelFight before closing the transition window, and adds the move guide window when the
		// level id is 1.
		FightMineLevel.onFightBegin = delegate ()
		{
			ui.CloseBackupWindow();
			ui.ShowWindow("LevelFight");
			GetInstance<EnterMineLevelSignal>().Dispatch(mineLevel);
			ui.CloseWindow("FightTransition");

			if (mineLevel.dictMineLevelId == 1)
			{
				ui.ShowWindow("Jiaoxue", (int)EnumFunctionGuideType.move);
			}
		};

		UnityEngine.SceneManagement.SceneManager.LoadScene("FightMineLevel");
		GameGlobal global = dm.GetData<GameGlobal>();
		global.isFighting = true;
		Debug.Log("RequestMineLevel complete");
	}
}
