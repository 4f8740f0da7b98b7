// Stand-in for the Photon server side (Photon Server's socket server): accepts peers on loopback speaking the same wire format.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ExitGames.Client.Photon
{
	public class PhotonServer
	{
		readonly string appName;
		readonly Func<ServerPeer, OperationRequest, OperationResponse> onOperation;
		readonly List<ServerPeer> peers = new List<ServerPeer>();
		TcpListener listener;

		public Action<ServerPeer> onDisconnect;

		// onOperation runs on each peer's own thread.
		public PhotonServer(string appName, Func<ServerPeer, OperationRequest, OperationResponse> onOperation)
		{
			this.appName = appName;
			this.onOperation = onOperation;
		}

		// Listens on a free loopback port and returns it.
		public int Start()
		{
			listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			new Thread(Accept) { IsBackground = true }.Start();
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		public void Stop()
		{
			listener.Stop();
			lock (peers)
			{
				foreach (var p in peers)
					p.client.Close();
				peers.Clear();
			}
		}

		void Accept()
		{
			try
			{
				while (true)
				{
					var peer = new ServerPeer(listener.AcceptTcpClient());
					lock (peers)
					{
						peers.Add(peer);
					}
					new Thread(() => Serve(peer)) { IsBackground = true }.Start();
				}
			}
			catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
			{
			}
		}

		void Serve(ServerPeer peer)
		{
			try
			{
				BinaryReader r = Wire.Receive(peer.stream);
				if (r == null || r.ReadByte() != Wire.Init || r.ReadString() != appName)
					return;
				Wire.Send(peer.stream, w => w.Write(Wire.InitAck));
				while ((r = Wire.Receive(peer.stream)) != null)
				{
					if (r.ReadByte() != Wire.Operation)
						continue;
					var req = new OperationRequest { OperationCode = r.ReadByte(), Parameters = Wire.ReadParams(r) };
					OperationResponse res = onOperation(peer, req);
					Wire.Send(peer.stream, w =>
					{
						w.Write(Wire.Response);
						w.Write(req.OperationCode);
						w.Write(res.ReturnCode);
						Wire.WriteNullableString(w, res.DebugMessage);
						Wire.WriteParams(w, res.Parameters);
					});
				}
			}
			catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
			{
			}
			finally
			{
				peer.client.Close();
				lock (peers)
				{
					peers.Remove(peer);
				}
				if (onDisconnect != null)
				{
					onDisconnect(peer);
				}
			}
		}
	}

	public class ServerPeer
	{
		internal readonly TcpClient client;
		internal readonly Stream stream;

		// The server's own data for this connection (e.g. the logged-in player).
		public object state;

		internal ServerPeer(TcpClient client)
		{
			this.client = client;
			stream = client.GetStream();
		}

		public void SendEvent(EventData ev)
		{
			try
			{
				Wire.Send(stream, w => { w.Write(Wire.Event); w.Write(ev.Code); Wire.WriteParams(w, ev.Parameters); });
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException)
			{
			}
		}
	}
}
