/*
 * Requests the pvp rank data with no parameters. On success it stores the rank, starts its refresh
 * and cooldown timers, and signals an update.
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

public class RequestPvpRank : MessageRequest
{
	public RequestPvpRank()
	{
	}

	public void Request()
	{
		SetOperationRequest("server", (byte)29, null, true, true);
	}

	protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
	{
		// Return code 1 carries a DictUnlock id under key 2, and that entry's descr is shown in a
		// forced popup. The nonzero check below then ends the handler.
		if (returnCode == 1)
		{
			int unlockId = (int)param[(byte)2];
			DictUnlock dictUnlock = db.Get<DictUnlock>(unlockId);
			ui.ShowWindowForce("PopupMessage", 1, dictUnlock.descr);
		}

		if (returnCode != 0)
			return;

		MsgPvpRank pvpRank = ProtocolUtil.Deserialize<MsgPvpRank>((byte[])param[(byte)2]);
		DataUtil.AddPvpRank(pvpRank);

		// The refresh countdown and duihuanHeroGenList are passed together to one signal, and the
		// cooldown goes separately to PvpRankCdTimeUpSignal.
		GetInstance<PvpRankTimeUpSignal>().Dispatch(pvpRank.refreshTimeUp, pvpRank.duihuanHeroGenList);
		GetInstance<PvpRankCdTimeUpSignal>().Dispatch(pvpRank.cdTimeUp);
		GetInstance<UpdatePvpRankSignal>().Dispatch();
	}
}
