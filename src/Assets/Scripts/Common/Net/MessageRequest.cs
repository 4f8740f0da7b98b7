using System.Collections.Generic;

// Base of the game's server requests (Request*) and push handlers (Push*).
public class MessageRequest
{
    static int waitingCount;

    bool showWaiting;

    protected FGUIManager ui
    {
        get { return FGUIManager.Instance; }
    }

    protected DataManager dm
    {
        get { return DataManager.Instance; }
    }

    protected DbManager db
    {
        get { return DbManager.Instance; }
    }

    public MessageRequest()
    {
    }

    protected T GetInstance<T>()
    {
        return BaseContext.GetInstance<T>();
    }

    // Sends the operation to the listener named actor; showWaiting keeps the Waiting window up until the answer. (b5's meaning is lost; unused.)
    protected void SetOperationRequest(string actor, byte opCode, Dictionary<byte, object> param, bool showWaiting = true, bool b5 = false)
    {
        this.showWaiting = showWaiting;
        if (showWaiting && waitingCount++ == 0)
        {
            ui.ShowWindowForce("Waiting", true, string.Empty);
        }
        MessageManager.Instance.AddRequest(opCode, this);
        if (!PhotonManager.Instance.Send(actor, opCode, param))
        {
            MessageManager.Instance.RemoveRequest(opCode, this);
            EndWaiting();
        }
    }

    protected virtual void GetOperationResponse(int returnCode, Dictionary<byte, object> param)
    {
    }

    // Called by MessageManager with the server's answer or push.
    public void OnResponse(int returnCode, Dictionary<byte, object> param)
    {
        EndWaiting();
        GetOperationResponse(returnCode, param);
    }

    internal void EndWaiting()
    {
        if (!showWaiting)
        {
            return;
        }
        showWaiting = false;
        if (--waitingCount == 0)
        {
            ui.CloseWindow("Waiting");
        }
    }
}
