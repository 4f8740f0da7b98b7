/*
 * Sends an email id under key 2 and, on success, dispatches the returned player update. The names
 * of changed props then show in a forced popup, and changed heroes in the ZhaohuanYongbing window;
 * both can appear for one email.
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

public class RequestOpenEmail : MessageRequest
{
	public RequestOpenEmail()
	{
	}

	public void Request(long emailId)
	{
		Dictionary<byte, object> param = new Dictionary<byte, object>();
		param.Add((byte)2, emailId);
		SetOperationRequest("server", (byte)33, param, true, false);
	}

	protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
	{
		if (returnCode != 0)
			return;

		MsgPlayerUpdate temp1 = ProtocolUtil.Deserialize<MsgPlayerUpdate>((byte[])param[(byte)2]);
		GetInstance<PlayerUpdateSignal>().Dispatch(temp1);

		if (temp1.propUpdateList != null && temp1.propUpdateList.Count > 0)
		{
			// UiUtil.GetNameList uses the table database db to turn the updated props into the
			// popup text.
			ui.ShowWindowForce("PopupMessage", 1, UiUtil.GetNameList(db, temp1.propUpdateList));
		}

		if (temp1.heroUpdateList != null && temp1.heroUpdateList.Count > 0)
		{
			ui.ShowWindow("ZhaohuanYongbing", temp1.heroUpdateList);
		}
	}
}
