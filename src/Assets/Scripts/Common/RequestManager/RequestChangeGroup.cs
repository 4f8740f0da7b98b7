/*
 * Sends the chosen group index to the server as ChangeGroup, passing an extra false argument to
 * SetOperationRequest; it overrides no response handling.
 */
using ExitGames.Client.Photon;
using HellWarriorsBase;
using HellWarriorsBase.Message;
using strange.extensions.context.api;
using System.Collections.Generic;

/// <summary>
/// 切换阵容
/// </summary>
public class RequestChangeGroup : MessageRequest
{
    public RequestChangeGroup() : base()
    {
    }

    public void Request(int groupIndex)
    {
        Dictionary<byte, object> data = new Dictionary<byte, object>();
        data.Add(ParameterCode.value, groupIndex);
        this.SetOperationRequest(Actor.server, OperationRequestCode.ChangeGroup, data, false);
    }

}
