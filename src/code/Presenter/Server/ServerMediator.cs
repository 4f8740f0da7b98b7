/*
 * Keeps the server view's list in step with ServerStateChangedSignal. A click on a server item
 * becomes a SelectServerSignal dispatch with that MsgGameServer, after which the Server window
 * closes.
 */
using strange.extensions.mediation.impl;
using GallaTra.Message;

public class ServerMediator : BaseMediator<ServerView>
{
    public ServerMediator()
    {
    }

    [Inject]
    public ServerStateChangedSignal serverStateChangedSignal { get; set; }

    [Inject]
    public SelectServerSignal selectServerSignal { get; set; }

	public override void OnRegister()
	{
        serverStateChangedSignal.AddListener(view.UpdateServerList);
        view.clickServerItemSignal.AddListener(OnSelectServerItem);
	}
	
	public override void OnRemove()
	{
        serverStateChangedSignal.RemoveListener(view.UpdateServerList);
        view.clickServerItemSignal.RemoveListener(OnSelectServerItem);
	}



    private void OnSelectServerItem(MsgGameServer msgServer)
    {
        // The choice is dispatched before the Server window is closed.
        selectServerSignal.Dispatch(msgServer);
        ui.CloseWindow(WinNames.Server);
    }
}
