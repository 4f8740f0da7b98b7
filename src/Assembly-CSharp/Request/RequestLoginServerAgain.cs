/*
 * Logs in again with the user id, plus the saved majorVersion under key 3 when PlayerPrefs holds
 * one. If key 6 in the response is false, the flow stops with a confirm box whose buttons quit the
 * app. Otherwise the player, mine level, countdown timers, recharge popup and activity record are
 * restored as in RequestLoginServer. Only when a fight was running is the fight released and the
 * client sent back to the Home scene; otherwise the current scene and windows stay as they are.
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
using GallaTra.Message;
using System.Security.Cryptography;
using System.Xml.Serialization;
using SimpleSQL;

public class RequestLoginServerAgain : MessageRequest
{
	public RequestLoginServerAgain()
	{
	}

	public void Request()
	{
		Dictionary<byte, object> param = new Dictionary<byte, object>();
		param.Add((byte)2, UserManager.Instance.GetUserId());

		// Key 3 is omitted when no majorVersion has been saved, so the server then receives only
		// the user id.
		if (PlayerPrefs.HasKey("majorVersion"))
		{
			int majorVersion = PlayerPrefs.GetInt("majorVersion");
			param.Add((byte)3, majorVersion);
		}
		SetOperationRequest("server", (byte)11, param, true, true);
	}

	protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
	{
		if (returnCode != 0)
			return;

		// A missing key 6, or a value of true, lets the login continue; only an explicit false
		// shows the update box.
		if (param.ContainsKey((byte)6))
		{
			bool openMirrored = (bool)param[(byte)6];
			if (!openMirrored)
			{
				ShowGengxinbanben();
				return;
			}
		}

		MsgPlayer player = ProtocolUtil.Deserialize<MsgPlayer>((byte[])param[(byte)2]);
		DataUtil.AddPlayer(player);
		MsgMineLevel mineLevel = ProtocolUtil.Deserialize<MsgMineLevel>((byte[])param[(byte)3]);
		DataUtil.AddMineLevel(mineLevel);

		GetInstance<WuxianLevelTimeUpSignal>().Dispatch(player.wuxianLevelTimeUp);
		GetInstance<YuanliZhaohuanTimeUpSignal>().Dispatch(player.yuanliZhaohuanTimeUp, player.yuanliZhaohuanHeroGenList);
		GetInstance<EmailRefreshTimeUpSignal>().Dispatch(player.emailRefreshTimeUp, player.emailList);
		GetInstance<VipEndTimeUpSignal>().Dispatch(player.yuekaTimeUp, player.vipLevel);
		GetInstance<BuyMianbaoTimesRefreshTimeUpSignal>().Dispatch(player.buyMianbaoTimesRefreshTimeUp);
		GetInstance<MianbaoAddCdTimeUpSignal>().Dispatch(player.mianbaoAddCdTimeUp);

		GameGlobal global = dm.GetData<GameGlobal>();
		// isFighting is set to true by RequestCreateMineLevel when a level scene loads. Clearing
		// it here means a later relogin outside a fight leaves the scene alone.
		if (global.isFighting)
		{
			GetInstance<ReleaseFightSignal>().Dispatch();
			UnityEngine.SceneManagement.SceneManager.LoadScene("Home");
			global.isFighting = false;

			ui.CloseAllShowWindow(new string[0]);
			ui.ShowWindow("Home");
			GetInstance<CheckUnfinishedSignal>().Dispatch();
		}

		MsgGameServer msgGameServer = dm.GetData<MsgGameServer>();

		List<MsgRechargeRecord> rechargeRecords = ProtocolUtil.Deserialize<List<MsgRechargeRecord>>((byte[])param[(byte)4]);
		if (rechargeRecords != null && rechargeRecords.Count > 0)
		{
			ui.ShowWindowForce("PopupMessage", 2, LanguageUtil.GetText(EnumLanguageTextId.rechargeSuccessful), "#FFE033", "#E74700");
		}

		MsgHuodong huodong = ProtocolUtil.Deserialize<MsgHuodong>((byte[])param[(byte)5]);
		if (huodong != null)
		{
			// Only the record is stored here; unlike RequestLoginServer, no activity timer signals
			// are dispatched.
			DataUtil.AddHuodong(huodong);
		}
	}

	void ShowGengxinbanben()
	{
		ConfirmBoxObject confirmBoxObject = new ConfirmBoxObject();
		confirmBoxObject.Content = LanguageUtil.GetText(EnumLanguageTextId.gengxinbanben);
		// On iPhone the channel's package update URL is opened before quitting; on any other
		// platform, including Android, OK only quits.
		confirmBoxObject.onOk = delegate ()
		{
			if (Application.isMobilePlatform && Application.platform == RuntimePlatform.Android)
			{

			}
			else if (Application.isMobilePlatform && Application.platform == RuntimePlatform.IPhonePlayer)
			{
				Application.OpenURL(DebugSetting.Instance.CurChannelConfiguration.packageUpdateUrl);
			}

			ApplicationUtil.Quit();
		};
		// Cancel also quits, so either button ends the application.
		confirmBoxObject.onCancel = delegate ()
		{
			ApplicationUtil.Quit();
		};
		ui.ShowWindowForce("ConfirmBox", confirmBoxObject);
	}
}
