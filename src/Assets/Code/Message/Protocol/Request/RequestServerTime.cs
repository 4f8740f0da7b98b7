/*
 * Sends operation 10 with an empty payload and, on success, reads the value at key 2 as a long
 * millisecond timestamp.
 */
using System.Collections.Generic;
using HellWarriorsBase.Message;

public class RequestServerTime : MessageRequest {
    public RequestServerTime() : base() {
    }

    public void Request() {
        Dictionary<byte, object> messageContent = new Dictionary<byte, object>();
        SetOperationRequest(
            Actor.server,
            (byte)10,
            messageContent,
            true,
            false
        );
    }

    protected override void GetOperationResponse(int returnCode, Dictionary<byte, object> param) {
        if (returnCode != ReturnCode.Success) {
            return;
        }
        // The direct cast requires key 2 to hold a boxed long.
        long milliTimestamp = (long)param[(byte)2];
    }
}
