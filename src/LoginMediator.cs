/*
 * Wires the login view to server choice and game entry. The view's signals open the server list or
 * pass the chosen server to EnterGame, while the injected SelectServerSignal pushes each selection
 * back into the view. EnterGame stops at a popup for a closed server; otherwise it records the
 * server, requests a state update and opens a Photon connection whose connect and reconnect
 * callbacks each send a login request.
 */
using GallaTra.Message;

public class LoginMediator : BaseMediator<LoginView>
{
    [Inject]
    public SelectServerSignal SelectServerSignal { get; set; }

    public override void OnRegister()
    {
        view.openServerListSignal.AddListener(OpenServerList);
        view.enterGameSignal.AddListener(EnterGame);
        SelectServerSignal.AddListener(view.UpdateServerState);
    }

    /// <summary>
    /// Removes the same three handlers OnRegister added, so the view and the shared signal keep
    /// none after removal.
    /// </summary>
    public override void OnRemove()
    {
        view.openServerListSignal.RemoveListener(OpenServerList);
        view.enterGameSignal.RemoveListener(EnterGame);
        SelectServerSignal.RemoveListener(view.UpdateServerState);
    }

    private void OpenServerList()
    {
        ui.ShowWindow("Server");
    }

    private void EnterGame(MsgGameServer msgServer)
    {
        // A closed server gets only a popup; nothing is stored, requested or connected.
        if (!msgServer.isOpened)
        {
            // Style 1 of PopupMessage: plain text with a sound, closing itself when its animation
            // ends.
            ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(HellWarriors.Enum.EnumLanguageTextId.serverClose));
        }
        else
        {
            DataUtil.AddServer(msgServer);

            RequestUpdateServerState requestUpdateServerState = new RequestUpdateServerState();
            requestUpdateServerState.Request(msgServer.id);
            // The listener is handed both callbacks: OnConnect sends the first login request,
            // OnReConnect the again variant.
            PhotonPeerListener photonPeerListener = new PhotonPeerListener(
                "server",
                msgServer.ip,
                msgServer.serverName,
                OnConnect,
                OnReConnect
            );
            photonPeerListener.Connect();
        }
    }

    private void OnConnect()
    {
        RequestLoginServer requestLoginServer = new RequestLoginServer();
        requestLoginServer.Request();
    }

    private void OnReConnect()
    {
        RequestLoginServerAgain requestLoginServerAgain = new RequestLoginServerAgain();
        requestLoginServerAgain.Request();
    }
}
