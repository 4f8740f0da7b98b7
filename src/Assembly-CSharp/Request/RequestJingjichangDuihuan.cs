/*
 * Sends a hero gen id under key 2. A successful response carries a countdown under key 2, an int
 * list under key 3 and a player update under key 4. The player update is dispatched first, and the
 * countdown and list then go to PvpRankTimeUpSignal. Any updated heroes are shown in the
 * ZhaohuanYongbing window.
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

public class RequestJingjichangDuihuan : MessageRequest
{
	public RequestJingjichangDuihuan()
	{
	}

	public void Request(int heroGenId)
	{
		Dictionary<byte, object> param = new Dictionary<byte, object>();
		param.Add((byte)2, heroGenId);
		SetOperationRequest("server", (byte)31, param, true, false);
	}

	protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
	{
		if (returnCode != 0)
			return;

		MsgCountDownTimeUp temp1 = ProtocolUtil.Deserialize<MsgCountDownTimeUp>((byte[])param[(byte)2]);
		List<int> temp2 = ProtocolUtil.Deserialize<List<int>>((byte[])param[(byte)3]);
		MsgPlayerUpdate temp3 = ProtocolUtil.Deserialize<MsgPlayerUpdate>((byte[])param[(byte)4]);
		MsgPlayer player = dm.GetData<MsgPlayer>();

		// The update's gettedHeroGroupAddList is cleared before dispatch, so PlayerUpdateSignal
		// listeners receive no additions from that list for this response.
		temp3.gettedHeroGroupAddList = null;
		GetInstance<PlayerUpdateSignal>().Dispatch(temp3);
		GetInstance<PvpRankTimeUpSignal>().Dispatch(temp1, temp2);

		if (temp3.heroUpdateList != null && temp3.heroUpdateList.Count > 0)
		{
			ui.ShowWindow("ZhaohuanYongbing", temp3.heroUpdateList);
		}
	}
}
