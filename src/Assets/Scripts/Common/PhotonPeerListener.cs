/*
 * Photon listener that registers itself with PhotonManager under a name and routes custom
 * operation responses to MessageManager.OnRequestResponse and custom events to OnPushResponse.
 */
using ExitGames.Client.Photon;

public class PhotonPeerListener : BasePhotonPeerListener
{
    public PhotonPeerListener(string listenerName, string ip, string serverName, System.Action onConnected, System.Action onReConnected) :
        base(ip, serverName, onConnected, onReConnected)
    {
        PhotonManager.Instance.AddListener(listenerName, this);

        onOpCustom = MessageManager.Instance.OnRequestResponse;
        onEventCustom = MessageManager.Instance.OnPushResponse;
    }

    /// <summary>
    /// Clears MessageManager's stored responses whenever the base class runs its connect
    /// initialisation.
    /// </summary>
    protected override void ConnectInit()
    {
        MessageManager.Instance.ClearResponse();
    }
}
