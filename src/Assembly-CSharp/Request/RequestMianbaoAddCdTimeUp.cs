/*
 * Sends an empty request. On success the player update under key 3 is dispatched before the new
 * countdown under key 2 goes to MianbaoAddCdTimeUpSignal.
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

public class RequestMianbaoAddCdTimeUp : MessageRequest
{
	public RequestMianbaoAddCdTimeUp()
	{
	}

	public void Request()
	{
		Dictionary<byte, object> param = new Dictionary<byte, object>();
		SetOperationRequest("server", (byte)39, param, true, false);
	}

	protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
	{
		if (returnCode != 0)
			return;

		// Key 2 is read before key 3, but the two payloads are dispatched in the reverse order.
		MsgCountDownTimeUp cd = ProtocolUtil.Deserialize<MsgCountDownTimeUp>((byte[])param[(byte)2]);
		MsgPlayerUpdate temp1 = ProtocolUtil.Deserialize<MsgPlayerUpdate>((byte[])param[(byte)3]);
		GetInstance<PlayerUpdateSignal>().Dispatch(temp1);

		GetInstance<MianbaoAddCdTimeUpSignal>().Dispatch(cd);
	}
}
