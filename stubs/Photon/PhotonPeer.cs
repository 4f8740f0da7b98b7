// Stand-in for the Photon client library (ExitGames.Client.Photon): a peer that carries operations and events over TCP.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace ExitGames.Client.Photon
{
	public enum ConnectionProtocol { Udp, Tcp }

	public enum PeerStateValue : byte { Disconnected = 0, Connecting = 1, Connected = 3, Disconnecting = 4 }

	public enum StatusCode { ExceptionOnConnect = 1023, Connect = 1024, Disconnect = 1025, DisconnectByServer = 1041 }

	public enum DebugLevel : byte { OFF = 0, ERROR = 1, WARNING = 2, INFO = 3, ALL = 5 }

	public interface IPhotonPeerListener
	{
		void DebugReturn(DebugLevel level, string message);
		void OnOperationResponse(OperationResponse operationResponse);
		void OnStatusChanged(StatusCode statusCode);
		void OnEvent(EventData eventData);
	}

	public class OperationRequest
	{
		public byte OperationCode;
		public Dictionary<byte, object> Parameters;
	}

	public class OperationResponse
	{
		public byte OperationCode;
		public short ReturnCode;
		public string DebugMessage;
		public Dictionary<byte, object> Parameters;
	}

	public class EventData
	{
		public byte Code;
		public Dictionary<byte, object> Parameters;
	}

	public class PhotonPeer
	{
		static readonly List<PhotonPeer> peers = new List<PhotonPeer>();

		static PhotonPeer()
		{
			UnityHost.busyChecks.Add(AnyBusy);
			UnityHost.onReset += DisconnectAll;
		}

		// Something pending for the frame loop: a connect, an unanswered operation, a message not yet delivered.
		static bool AnyBusy()
		{
			lock (peers)
			{
				foreach (var p in peers)
					if (p.PeerState == PeerStateValue.Connecting || p.awaiting > 0 || !p.inbox.IsEmpty)
						return true;
			}
			return false;
		}

		static void DisconnectAll()
		{
			PhotonPeer[] all;
			lock (peers)
			{
				all = peers.ToArray();
				peers.Clear();
			}
			foreach (var p in all)
				p.Close();
		}

		readonly IPhotonPeerListener listener;
		readonly ConcurrentQueue<Action> inbox = new ConcurrentQueue<Action>();
		TcpClient client;
		int awaiting;

		public PeerStateValue PeerState { get; private set; }

		/// <summary>
		/// The protocolType argument is ignored, so the peer always uses TCP; Photon's PhotonPeer
		/// uses whichever protocol it is given.
		/// </summary>
		public PhotonPeer(IPhotonPeerListener listener, ConnectionProtocol protocolType)
		{
			this.listener = listener;
		}

		public bool Connect(string serverAddress, string applicationName)
		{
			if (PeerState != PeerStateValue.Disconnected)
				return false;
			int colon = serverAddress.LastIndexOf(':');
			string host = serverAddress.Substring(0, colon);
			int port = int.Parse(serverAddress.Substring(colon + 1));
			var c = new TcpClient { NoDelay = true };
			client = c;
			PeerState = PeerStateValue.Connecting;
			lock (peers)
			{
				peers.Add(this);
			}
			new Thread(() => Run(c, host, port, applicationName)) { IsBackground = true }.Start();
			return true;
		}

		void Run(TcpClient c, string host, int port, string appName)
		{
			bool connected = false;
			try
			{
				c.Connect(host, port);
				Stream s = c.GetStream();
				Wire.Send(s, w => { w.Write(Wire.Init); w.Write(appName); });
				BinaryReader r;
				while ((r = Wire.Receive(s)) != null)
				{
					byte kind = r.ReadByte();
					if (kind == Wire.InitAck)
					{
						connected = true;
						Post(c, () => { PeerState = PeerStateValue.Connected; listener.OnStatusChanged(StatusCode.Connect); });
					}
					else if (kind == Wire.Response)
					{
						var res = new OperationResponse { OperationCode = r.ReadByte(), ReturnCode = r.ReadInt16(), DebugMessage = Wire.ReadNullableString(r), Parameters = Wire.ReadParams(r) };
						Post(c, () => { Interlocked.Decrement(ref awaiting); listener.OnOperationResponse(res); });
					}
					else if (kind == Wire.Event)
					{
						var ev = new EventData { Code = r.ReadByte(), Parameters = Wire.ReadParams(r) };
						Post(c, () => listener.OnEvent(ev));
					}
				}
			}
			catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
			{
			}
			StatusCode code = connected ? StatusCode.DisconnectByServer : StatusCode.ExceptionOnConnect;
			Post(c, () => { Close(); listener.OnStatusChanged(code); });
		}

		// Queue for Service(), dropped if this connection has been replaced or closed meanwhile.
		void Post(TcpClient c, Action a)
		{
			inbox.Enqueue(() =>
			{
				if (client == c)
					a();
			});
		}

		void Close()
		{
			if (client != null)
				client.Close();
			client = null;
			awaiting = 0;
			PeerState = PeerStateValue.Disconnected;
			lock (peers)
			{
				peers.Remove(this);
			}
		}

		/// <summary>
		/// Only runs the queued callbacks; Photon's Service also sends queued outgoing commands.
		/// </summary>
		public void Service()
		{
			Action a;
			while (inbox.TryDequeue(out a))
				a();
		}

		public void Disconnect()
		{
			if (client == null)
				return;
			Close();
			inbox.Enqueue(() => listener.OnStatusChanged(StatusCode.Disconnect));
		}

		public bool OpCustom(byte customOpCode, Dictionary<byte, object> customOpParameters, bool sendReliable)
		{
			if (PeerState != PeerStateValue.Connected)
				return false;
			try
			{
				Interlocked.Increment(ref awaiting);
				// The operation is sent at once on the calling thread. Photon's peer queues
				// operations until SendOutgoingCommands or Service, and honours sendReliable over
				// UDP, which this stub ignores.
				Wire.Send(client.GetStream(), w => { w.Write(Wire.Operation); w.Write(customOpCode); Wire.WriteParams(w, customOpParameters); });
				return true;
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
			{
				Interlocked.Decrement(ref awaiting);
				return false;
			}
		}
	}
}
