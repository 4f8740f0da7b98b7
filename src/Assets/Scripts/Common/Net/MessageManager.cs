/*
 * Keeps a FIFO queue of waiting requests for each op code, and one push handler for each event
 * code. Each operation response dequeues the oldest request with its code, so answers are expected
 * to come back in send order. A response with no waiting request is dropped. ClearResponse ends
 * the waiting UI of every pending request and empties the queues, but keeps the push handlers.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

// Routes the server's answers to the waiting requests (by op code, in order) and its pushes to their handlers (by event code).
public class MessageManager
{
    public static readonly MessageManager Instance = new MessageManager();

    readonly Dictionary<byte, Queue<MessageRequest>> requestDict = new Dictionary<byte, Queue<MessageRequest>>();
    readonly Dictionary<byte, MessageRequest> pushDict = new Dictionary<byte, MessageRequest>();

    public void AddRequest(byte opCode, MessageRequest request)
    {
        Queue<MessageRequest> queue;
        if (!requestDict.TryGetValue(opCode, out queue))
        {
            // The queue for a code is created the first time a request with that code is added.
            requestDict[opCode] = queue = new Queue<MessageRequest>();
        }
        queue.Enqueue(request);
    }

    public void RemoveRequest(byte opCode, MessageRequest request)
    {
        Queue<MessageRequest> queue;
        if (requestDict.TryGetValue(opCode, out queue))
        {
            // Rebuilds the queue without that request and keeps the rest in order. MessageRequest
            // calls this when a send fails right after AddRequest.
            requestDict[opCode] = new Queue<MessageRequest>(System.Linq.Enumerable.Where(queue, r => r != request));
        }
    }

    public void AddPushResponse(byte eventCode, MessageRequest handler)
    {
        // A later handler for the same event code replaces the earlier one.
        pushDict[eventCode] = handler;
    }

    public void OnRequestResponse(OperationResponse response)
    {
        Queue<MessageRequest> queue;
        if (requestDict.TryGetValue(response.OperationCode, out queue) && queue.Count > 0)
        {
            queue.Dequeue().OnResponse(response.ReturnCode, response.Parameters);
        }
    }

    public void OnPushResponse(EventData eventData)
    {
        MessageRequest handler;
        if (pushDict.TryGetValue(eventData.Code, out handler))
        {
            // The event code is passed in the returnCode slot, so a handler receives the code it
            // was registered for.
            handler.OnResponse(eventData.Code, eventData.Parameters);
        }
    }

    // Drops the requests still waiting (their answers won't come on a new connection).
    public void ClearResponse()
    {
        foreach (var queue in requestDict.Values)
        {
            foreach (var request in queue)
            {
                request.EndWaiting();
            }
        }
        requestDict.Clear();
    }
}
