/*
 * Tells the login web service which server the user picked. It posts the user id and server id as
 * JSON to updateServerState.php under the channel's login URL and gets the reply back within
 * Request. Only isOk is checked: a false reply is logged and Request returns, and the success
 * payload is not read here.
 */
using UnityEngine;
using System.Collections.Generic;
using GallaTra.Message;
using HellWarriorsBase.Message;
using System.IO;

public class RequestUpdateServerState : MessageRequest {
    public RequestUpdateServerState()
        : base() {

    }
    public void Request(int serverId) {
        UpdateServerStateSend jsonSend = new UpdateServerStateSend();
        jsonSend.identifier = UserManager.Instance.GetUserId();
        jsonSend.serverId = serverId;

        UpdateServerStateReceive jsonReceive = WebUtil.Post<UpdateServerStateSend, UpdateServerStateReceive>(
            Path.Combine(DebugSetting.Instance.CurChannelConfiguration.loginUrl, "updateServerState.php"),
            jsonSend);
        if (!jsonReceive.isOk) {
            Debug.Log("GetServerState fail!! ");
            return;
        }
    }
    /// <summary>
    /// JSON body posted to updateServerState.php.
    /// </summary>
    public class UpdateServerStateSend {
        public UpdateServerStateSend ( ){

        }
        public string identifier { get; set; }


        public int serverId { get; set; }
    }
    /// <summary>
    /// Reply envelope with the isOk flag and the success payload.
    /// </summary>
    public class UpdateServerStateReceive {
        public UpdateServerStateReceive ( ){

        }
        public bool isOk { get; set; }
        public UpdateServerStateSuccess param { get; set; }
    }
    public class UpdateServerStateFail {
        public UpdateServerStateFail ( ){

        }
        public int failType { get; set; }
        public string failStr { get; set; }
    }
    /// <summary>
    /// Same fields as GetServerStateSuccess except the notice.
    /// </summary>
    public class UpdateServerStateSuccess {
        public UpdateServerStateSuccess ( ){

        }
        public List<MsgGameServer> msgServers { get; set; }

        public int lastLoginId { get; set; }

        public List<int> loginedIdList { get; set; }
    }
}
