/*
 * Holds the named listeners. The first AddListener creates a persistent hidden object whose Update
 * calls Service every frame, and Service pumps each listener. Send routes an operation to a
 * listener by name and returns false when the name is unknown or the peer refuses the operation.
 * The reachability check only looks at local network interfaces; it does not contact the server.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using UnityEngine;

// Keeps the server connections by name and services them every frame.
public class PhotonManager
{
    public static readonly PhotonManager Instance = new PhotonManager();

    readonly Dictionary<string, BasePhotonPeerListener> listenerDict = new Dictionary<string, BasePhotonPeerListener>();
    PhotonManagerMono mono;

    // A listener replacing another of the same name closes the old connection.
    public void AddListener(string name, BasePhotonPeerListener listener)
    {
        BasePhotonPeerListener old;
        // Adding the same listener again under its own name neither disconnects it nor duplicates
        // it.
        if (listenerDict.TryGetValue(name, out old) && old != listener)
        {
            old.Disconnect();
        }
        listenerDict[name] = listener;
        if (mono == null)
        {
            var obj = new GameObject("PhotonManager");
            DontDestroyOnLoadManager.Instance.AddDontDestroyGameObject(obj);
            mono = obj.AddComponent<PhotonManagerMono>();
        }
    }

    public bool Send(string name, byte opCode, Dictionary<byte, object> param)
    {
        BasePhotonPeerListener listener;
        return listenerDict.TryGetValue(name, out listener) && listener.Send(opCode, param);
    }

    internal void Service()
    {
        // The loop runs over a copy, so a listener callback can add or replace listeners during
        // Service without breaking the enumeration.
        foreach (var listener in new List<BasePhotonPeerListener>(listenerDict.Values))
        {
            listener.Service();
        }
    }

    // onReachable when a network interface is up, else onNetOff with a retry that checks again.
    public void CheckInternetReachability(Action onReachable, Action<Action> onNetOff)
    {
        foreach (var n in NetworkInterface.GetAllNetworkInterfaces())
        {
            // A loopback interface counts as reachable whatever its status.
            if (n.OperationalStatus == OperationalStatus.Up || n.NetworkInterfaceType == NetworkInterfaceType.Loopback)
            {
                onReachable();
                return;
            }
        }
        onNetOff(() => CheckInternetReachability(onReachable, onNetOff));
    }
}

public class PhotonManagerMono : MonoBehaviour
{
    void Update()
    {
        // This runs on Unity's main thread each frame, so the listeners' callbacks also fire
        // there.
        PhotonManager.Instance.Service();
    }
}
