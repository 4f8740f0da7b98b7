/*
 * Asks the server, with no parameters, for the pvp rank cooldown. On a zero return code the
 * countdown under key 2 goes to PvpRankCdTimeUpSignal; other codes are ignored.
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

public class RequestPvpRankCdTimeUp : MessageRequest
{
	public RequestPvpRankCdTimeUp()
	{
	}

	public void Request()
	{
		SetOperationRequest("server", (byte)32, null, true, false);
	}

	protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
	{
		if (returnCode != 0)
			return;

		MsgCountDownTimeUp cd = ProtocolUtil.Deserialize<MsgCountDownTimeUp>((byte[])param[(byte)2]);
		GetInstance<PvpRankCdTimeUpSignal>().Dispatch(cd);
	}
}
