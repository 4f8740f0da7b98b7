/*
 * Wraps one TCP PhotonPeer and acts as its own listener. The owner calls Service every frame;
 * Service pumps the peer and counts down a retry timer. A successful connect runs ConnectInit and
 * then either the first-connect or the reconnect callback. A failed connect or a drop by the
 * server arms a one-second retry. Responses and events are passed to the onOpCustom and
 * onEventCustom delegates that subclasses set.
 */
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using UnityEngine;

// One connection to a Photon application ("host:port" + app name); reconnects by itself when the connection drops.
public class BasePhotonPeerListener : IPhotonPeerListener
{
    const float retryDelay = 1f;

    readonly string ip;
    readonly string serverName;
    readonly Action onConnected;
    readonly Action onReConnected;
    readonly PhotonPeer peer;
    bool wasConnected;
    /// <summary>
    /// A value of -1 means no retry is pending; any value &gt;= 0 is the seconds left before
    /// Connect is called again.
    /// </summary>
    float retryTime = -1f;

    protected Action<OperationResponse> onOpCustom;
    protected Action<EventData> onEventCustom;

    public BasePhotonPeerListener(string ip, string serverName, Action onConnected, Action onReConnected)
    {
        this.ip = ip;
        this.serverName = serverName;
        this.onConnected = onConnected;
        this.onReConnected = onReConnected;
        peer = new PhotonPeer(this, ConnectionProtocol.Tcp);
    }

    public void Connect()
    {
        peer.Connect(ip, serverName);
    }

    public void Disconnect()
    {
        // Clearing the timer first keeps a pending retry from reconnecting after an intended
        // disconnect.
        retryTime = -1f;
        peer.Disconnect();
    }

    protected virtual void ConnectInit()
    {
    }

    public bool Send(byte opCode, Dictionary<byte, object> param)
    {
        return peer.OpCustom(opCode, param, true);
    }

    public void Service()
    {
        peer.Service();
        if (retryTime >= 0f)
        {
            // Unscaled time is used so the retry still counts down while Time.timeScale is 0.
            retryTime -= Time.unscaledDeltaTime;
            if (retryTime < 0f)
            {
                Connect();
            }
        }
    }

    public void DebugReturn(DebugLevel level, string message)
    {
        Debug.Log(message);
    }

    public void OnOperationResponse(OperationResponse operationResponse)
    {
        if (onOpCustom != null)
        {
            onOpCustom(operationResponse);
        }
    }

    public void OnEvent(EventData eventData)
    {
        if (onEventCustom != null)
        {
            onEventCustom(eventData);
        }
    }

    public void OnStatusChanged(StatusCode statusCode)
    {
        switch (statusCode)
        {
            case StatusCode.Connect:
                ConnectInit();
                // wasConnected turns true on the first Connect status, so the first success calls
                // onConnected and every later one calls onReConnected.
                Action callback = wasConnected ? onReConnected : onConnected;
                wasConnected = true;
                if (callback != null)
                {
                    callback();
                }
                break;
            case StatusCode.ExceptionOnConnect:
            case StatusCode.DisconnectByServer:
                Debug.Log("Connection to " + ip + " lost (" + statusCode + "), retrying");
                // Only these two statuses arm a retry; any other disconnect status leaves the peer
                // down.
                retryTime = retryDelay;
                break;
        }
    }
}
