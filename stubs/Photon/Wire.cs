// Stand-in for the Photon wire protocol: length-prefixed frames over TCP carrying operations, responses and events.
using System;
using System.Collections.Generic;
using System.IO;

namespace ExitGames.Client.Photon
{
	internal static class Wire
	{
		public const byte Init = 0, InitAck = 1, Operation = 2, Response = 3, Event = 4;

		public static void Send(Stream stream, Action<BinaryWriter> body)
		{
			var ms = new MemoryStream();
			var w = new BinaryWriter(ms);
			w.Write(0);
			body(w);
			w.Flush();
			ms.Position = 0;
			w.Write((int)ms.Length - 4);
			lock (stream)
			{
				stream.Write(ms.GetBuffer(), 0, (int)ms.Length);
			}
		}

		// One frame, or null when the other side closed.
		public static BinaryReader Receive(Stream stream)
		{
			byte[] head = ReadExactly(stream, 4);
			if (head == null)
				return null;
			byte[] body = ReadExactly(stream, BitConverter.ToInt32(head, 0));
			return body == null ? null : new BinaryReader(new MemoryStream(body));
		}

		static byte[] ReadExactly(Stream stream, int count)
		{
			var buf = new byte[count];
			for (int n = 0; n < count;)
			{
				int r = stream.Read(buf, n, count - n);
				if (r <= 0)
					return null;
				n += r;
			}
			return buf;
		}

		public static void WriteParams(BinaryWriter w, Dictionary<byte, object> p)
		{
			w.Write(p == null ? -1 : p.Count);
			if (p == null)
				return;
			foreach (var kv in p)
			{
				w.Write(kv.Key);
				WriteValue(w, kv.Value);
			}
		}

		public static Dictionary<byte, object> ReadParams(BinaryReader r)
		{
			int n = r.ReadInt32();
			if (n < 0)
				return null;
			var p = new Dictionary<byte, object>();
			for (int i = 0; i < n; i++)
			{
				byte k = r.ReadByte();
				p[k] = ReadValue(r);
			}
			return p;
		}

		/// <summary>
		/// Only null, bool, int, long, string and byte[] can be sent, and any other value throws
		/// here, whereas Photon's own serialization also carries arrays, dictionaries, hashtables
		/// and other types.
		/// </summary>
		static void WriteValue(BinaryWriter w, object v)
		{
			switch (v)
			{
				case null: w.Write((byte)0); break;
				case bool b: w.Write((byte)1); w.Write(b); break;
				case int i: w.Write((byte)2); w.Write(i); break;
				case long l: w.Write((byte)3); w.Write(l); break;
				case string s: w.Write((byte)4); w.Write(s); break;
				case byte[] a: w.Write((byte)5); w.Write(a.Length); w.Write(a); break;
				default: throw new NotSupportedException("Photon stand-in can't send " + v.GetType());
			}
		}

		static object ReadValue(BinaryReader r)
		{
			switch (r.ReadByte())
			{
				case 1: return r.ReadBoolean();
				case 2: return r.ReadInt32();
				case 3: return r.ReadInt64();
				case 4: return r.ReadString();
				case 5: return r.ReadBytes(r.ReadInt32());
				default: return null;
			}
		}

		public static string ReadNullableString(BinaryReader r)
		{
			return r.ReadBoolean() ? r.ReadString() : null;
		}

		public static void WriteNullableString(BinaryWriter w, string s)
		{
			w.Write(s != null);
			if (s != null)
				w.Write(s);
		}
	}
}
