/*
 * Logs in with the user id under key 2 and, on success, builds the client session from the
 * response. The player under key 2 and the current mine level under key 3 are stored, and each
 * countdown carried on the player starts through its own signal. A popup shows when key 4 lists
 * recharge records, and the activity record under key 5 is stored with its two timers when
 * present. The Home scene and window then open, and CheckUnfinishedSignal fires.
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

public class RequestLoginServer : MessageRequest
{
	public RequestLoginServer()
	{
	}

	public void Request()
	{
		Dictionary<byte, object> param = new Dictionary<byte, object>();
		param.Add((byte)2, UserManager.Instance.GetUserId());
		SetOperationRequest("server", (byte)11, param, true, true);
	}

	protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
	{
		if (returnCode != 0)
			return;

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

		// Its id and name are passed to UserManager below, so a MsgGameServer must already be
		// stored in the data manager when the player has a name.
		MsgGameServer msgGameServer = dm.GetData<MsgGameServer>();

		List<MsgRechargeRecord> rechargeRecords = ProtocolUtil.Deserialize<List<MsgRechargeRecord>>((byte[])param[(byte)4]);
		if (rechargeRecords != null && rechargeRecords.Count > 0)
		{
			ui.ShowWindowForce("PopupMessage", 2, LanguageUtil.GetText(EnumLanguageTextId.rechargeSuccessful), "#FFE033", "#E74700");
		}

		MsgHuodong huodong = ProtocolUtil.Deserialize<MsgHuodong>((byte[])param[(byte)5]);
		if (huodong != null)
		{
			DataUtil.AddHuodong(huodong);
			GetInstance<BuyBaoxiangTimeUpSignal>().Dispatch(huodong.huodongBaoxiangRefreshTimeUp, huodong.buyBaoxiangIdList);
			GetInstance<BuyZiyuanTimeUpSignal>().Dispatch(huodong.huodongZiyuanRefreshTimeUp, huodong.buyZiyuanIdList);
		}

		// Role data is reported to UserManager only when the player's name is non-empty; an
		// unnamed player skips both calls.
		if (!string.IsNullOrEmpty(player.name))
		{
			UserManager.Instance.SetRoleData(player.id, player.name, 1, msgGameServer.id, msgGameServer.name);
			UserManager.Instance.SetDataEnterServer(player.id, player.name, 1, msgGameServer.id, msgGameServer.name, 0, player.vipLevel, "无帮派", -1L, -1L);
		}

		// Unity completes LoadScene in a later frame, so the Home window and the unfinished check
		// are requested before the new scene is active.
		UnityEngine.SceneManagement.SceneManager.LoadScene("Home");
		ui.ShowWindow("Home");
		GetInstance<CheckUnfinishedSignal>().Dispatch();
	}
}
