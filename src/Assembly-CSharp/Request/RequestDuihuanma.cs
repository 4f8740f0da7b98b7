/*
 * Sends a code string under key 2 with the channel id under key 3, and on a zero return code
 * dispatches the returned player update.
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

public class RequestDuihuanma : MessageRequest
{
	public RequestDuihuanma()
	{
	}

	public void Request(string duihuanma)
	{
		Dictionary<byte, object> param = new Dictionary<byte, object>();
		param.Add((byte)2, duihuanma);
		param.Add((byte)3, UserManager.Instance.GetChannelId());
		SetOperationRequest("server", (byte)48, param, true, false);
	}

	protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
	{
		if (returnCode != 0)
			return;

		MsgPlayerUpdate temp1 = ProtocolUtil.Deserialize<MsgPlayerUpdate>((byte[])param[(byte)2]);
		GetInstance<PlayerUpdateSignal>().Dispatch(temp1);

		// The success popup appears only when the update carries at least one email entry; a
		// successful response with no email changes shows nothing.
		if (temp1.emailUpdateList != null && temp1.emailUpdateList.Count > 0)
		{
			ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(EnumLanguageTextId.duihuanchenggong));
		}
	}
}
