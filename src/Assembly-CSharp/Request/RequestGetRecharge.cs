/*
 * Asks the server for the recharge table with an empty parameter set. On a zero return code the
 * list under key 2 is added to the data manager under its type, and GetRechargeSignal is then
 * dispatched.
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

public class RequestGetRecharge : MessageRequest
{
	public RequestGetRecharge()
	{
	}

	public void Request()
	{
		Dictionary<byte, object> param = new Dictionary<byte, object>();
		SetOperationRequest("server", (byte)49, param, true, false);
	}

	protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
	{
		if (returnCode != 0)
			return;

		List<MsgDictRecharge> list = ProtocolUtil.Deserialize<List<MsgDictRecharge>>((byte[])param[(byte)2]);
		dm.AddData<List<MsgDictRecharge>>(list);

		// Dispatched after AddData, so listeners that read the list from the data manager find it
		// stored.
		GetInstance<GetRechargeSignal>().Dispatch();
	}
}
