// Stand-in for the game server (not available here): TCP on 127.0.0.1, a port given to it (0 = any
// free one). It reads the client's frames (uint32 length with the 16-byte header included | uint32
// CRC-32 of the payload | 8-byte key | payload of records Vchar len | ushort msg id | body), checks
// the CRC, and answers with reply records (Vchar len | ushort msg id | ushort err | body) in the same
// framing. Bodies are read and written by the project's own ProtocolReadWriter ("<msg>.req" in,
// "<msg>.ret" out) under the schema the server is given. What it answers comes from whoever starts it:
// OnRequest is called with each decoded request and replies through Session.Reply.
// Sockets are served on background threads; decoding, OnRequest and replies run on the main thread,
// after each frame's Update (PlayerLoop.onAfterUpdate), because Lua tables belong to that thread.
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using network.protocol;
using UnityEngine;

public class GameServer : IDisposable
{
	public delegate void Handler(Session session, string name, NorneLix.LuaTable request);

	/// <summary>Called on the main thread for each request record, decoded by "&lt;name&gt;.req".</summary>
	public Handler OnRequest;
	public readonly int Port;
	/// <summary>Every connection accepted so far, in order (closed ones included).</summary>
	public readonly List<Session> Sessions = new List<Session>();
	/// <summary>Frames dropped because their CRC did not match.</summary>
	public int BadFrames;

	readonly TcpListener listener;
	readonly Group group;
	readonly ProtocolReadWriter codec = new ProtocolReadWriter();
	readonly ConcurrentQueue<KeyValuePair<Session, byte[]>> inbox = new ConcurrentQueue<KeyValuePair<Session, byte[]>>();

	public GameServer(string schema, int port = 0)
	{
		if (ProtocolReadWriter.DataTypeInfo.Count == 0) codec.Init();
		group = new ProtocolResolver().ParseProtocolString(schema);
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Port = ((IPEndPoint)listener.LocalEndpoint).Port;
		new Thread(Accept) { IsBackground = true, Name = "GameServer " + Port }.Start();
		PlayerLoop.onAfterUpdate += Pump;
	}

	public void Dispose()
	{
		PlayerLoop.onAfterUpdate -= Pump;
		listener.Stop();
		lock (Sessions)
			foreach (Session s in Sessions) s.Close();
	}

	void Accept()
	{
		while (true)
		{
			TcpClient client;
			try { client = listener.AcceptTcpClient(); }
			catch (Exception) { return; }
			Session s = new Session(this, client);
			lock (Sessions) Sessions.Add(s);
			new Thread(s.Read) { IsBackground = true, Name = "GameServer session" }.Start();
		}
	}

	/// <summary>Main thread: answers the payloads received since the last call, then sends what was replied.</summary>
	void Pump()
	{
		KeyValuePair<Session, byte[]> item;
		while (inbox.TryDequeue(out item))
		{
			ByteBuffer payload = new ByteBuffer(item.Value);
			while (payload.LeftSize() > 0)
			{
				int len = (int)payload.ReadVchar() - 2;
				ushort id = payload.ReadUshort();
				Msg msg = group.GetMsg(id);
				if (msg == null || len < 0 || len > payload.LeftSize())
				{
					Debug.LogError("game server: bad request record, message id " + id);
					break;
				}
				NorneLix.LuaTable request = NorneLix.Lua.Inst.NewTable();
				codec.RecvReq(id, new ByteBuffer(payload.ReadLength(len)), request, group);
				if (OnRequest != null) OnRequest(item.Key, msg.Name, request);
			}
		}
		lock (Sessions)
			foreach (Session s in Sessions) s.Flush();
	}

	public class Session
	{
		readonly GameServer server;
		readonly TcpClient client;
		readonly NetworkStream stream;
		ByteBuffer pending = new ByteBuffer();
		volatile bool open = true;

		internal Session(GameServer server, TcpClient client)
		{
			this.server = server;
			this.client = client;
			stream = client.GetStream();
		}

		/// <summary>False once either side has closed the connection.</summary>
		public bool IsOpen { get { return open; } }

		/// <summary>Adds a reply record, body written by "&lt;name&gt;.ret"; the records go out in one frame after the frame's requests are answered.</summary>
		public void Reply(string name, NorneLix.LuaTable body, ushort err = 0)
		{
			Msg msg = server.group.GetMsg(name);
			ByteBuffer buff = new ByteBuffer();
			server.codec.Ret(msg.Id, buff, body, server.group);
			byte[] bytes = buff.ToBytes();
			pending.WriteVchar((uint)bytes.Length + 4);
			pending.WriteUshort(msg.Id);
			pending.WriteUshort(err);
			pending.WriteBytes(bytes);
		}

		/// <summary>Sends what was replied, then closes the connection from the server's side.</summary>
		public void Close()
		{
			Flush();
			open = false;
			client.Close();
		}

		internal void Flush()
		{
			byte[] payload = pending.ToBytes();
			if (payload.Length == 0 || !open) return;
			pending = new ByteBuffer();
			ByteBuffer frame = new ByteBuffer();
			frame.WriteUint((uint)payload.Length + 16);
			frame.WriteUint(CRCCreator.GetCrc32(payload));
			frame.WriteUlong(0);
			frame.WriteBytes(payload);
			byte[] bytes = frame.ToBytes();
			try { stream.Write(bytes, 0, bytes.Length); }
			catch (Exception) { open = false; }
		}

		internal void Read()
		{
			byte[] header = new byte[16];
			try
			{
				while (ReadFull(header))
				{
					uint size = BinaryPrimitives.ReadUInt32LittleEndian(header);
					if (size < 16 || size > 16 * 1024 * 1024) break;
					byte[] payload = new byte[size - 16];
					if (!ReadFull(payload)) break;
					if (BinaryPrimitives.ReadUInt32LittleEndian(header.AsSpan(4)) != CRCCreator.GetCrc32(payload))
					{
						Interlocked.Increment(ref server.BadFrames);
						Debug.LogError("game server: frame dropped, CRC mismatch");
						continue;
					}
					server.inbox.Enqueue(new KeyValuePair<Session, byte[]>(this, payload));
				}
			}
			catch (Exception) { }
			open = false;
		}

		bool ReadFull(byte[] buffer)
		{
			int got = 0;
			while (got < buffer.Length)
			{
				int n = stream.Read(buffer, got, buffer.Length - got);
				if (n <= 0) return false;
				got += n;
			}
			return true;
		}
	}
}
