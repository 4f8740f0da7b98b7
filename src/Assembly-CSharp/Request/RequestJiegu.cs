/*
 * Sends a list of hero ids and, on success, dispatches the returned player update and then
 * JieguSignal, in that order.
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

public class RequestJiegu : MessageRequest
{
	public RequestJiegu()
	{
	}

	public void Request(List<long> jieguHeroIdList)
	{
		Dictionary<byte, object> param = new Dictionary<byte, object>();
		// The whole list is serialized by ProtocolUtil into one byte array under key 2, rather
		// than being placed in the parameter map as a list.
		param.Add((byte)2, ProtocolUtil.Serialize(jieguHeroIdList));
		SetOperationRequest("server", (byte)23, param, true, false);
	}

	protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
	{
		if (returnCode != 0)
			return;

		MsgPlayerUpdate temp1 = ProtocolUtil.Deserialize<MsgPlayerUpdate>((byte[])param[(byte)2]);
		GetInstance<PlayerUpdateSignal>().Dispatch(temp1);

		GetInstance<JieguSignal>().Dispatch();
	}
}
