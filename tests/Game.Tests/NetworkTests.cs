using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using network.protocol;
using NorneLix;
using UnityEngine;
using Xunit;

/// <summary>
/// The game connection, driven as the game's Lua does through NetworkManagerWrap, against the
/// stand-in game server (stubs/GameServer); and SocketClient's framing on its own.
/// </summary>
public class NetworkTests
{
	/// <summary>
	/// The same schema text feeds both InitProtocol and the GameServer instances, so the two ends
	/// agree unless a test edits its copy.
	/// </summary>
	static readonly string SchemaPath = Path.Combine(TestEnv.Root, "Assets", "Resources", "Protocol", "test_proto.txt");
	readonly Lua lua;

	public NetworkTests()
	{
		TestEnv.Boot();
		// The interpreter and NetworkManager.Instance are shared by every test. Only the net table
		// is replaced on each construction, so logs from earlier tests do not carry over.
		lua = Lua.Inst;
		// What a game script does: the schema text to InitProtocol, one callback for every event
		// (recorded here per client id).
		lua.DoString(@"
			net = { log = {}, data = {} }
			NetworkManager.Instance:InitProtocol(FileUtil.ReadAllText([[" + SchemaPath + @"]]))
			NetworkManager.Instance:SetCb(function(m)
				local s = m.name
				if m.is_ok ~= nil then s = s .. (m.is_ok and '+' or '-') end
				if m.code then s = s .. '(' .. m.code .. ',' .. m.err .. ')'; net.data[#net.data + 1] = m.msg end
				net.log[m.client] = (net.log[m.client] or '') .. s .. ' '
			end)
			function net.open(port, backup) return NetworkManager.Instance:NewClient('127.0.0.1', port, '127.0.0.1', backup or port) end");
	}

	/// <summary>
	/// Prefixes "return" and keeps only the first result, so an expression that yields several
	/// values loses all but the first.
	/// </summary>
	object Eval(string expr)
	{
		return lua.DoString("return " + expr)[0];
	}

	string Log(int id)
	{
		// The "or ''" makes a client that has not reported anything read as an empty string, which
		// the RunUntil conditions treat as "nothing yet".
		return (string)Eval("net.log[" + id + "] or ''");
	}

	int Open(int port, int backup = 0)
	{
		// A backup of 0 passes the main port twice. The client id comes back as a Lua number and
		// is converted to int.
		return Convert.ToInt32(Eval("net.open(" + port + ", " + (backup == 0 ? port : backup) + ")"));
	}

	// Runs frames (the sockets work in real time) until the condition holds or about 15 s pass.
	static void RunUntil(Func<bool> done)
	{
		// 1500 rounds of 10 ms give about 15 s. On timeout the loop just ends, and the assertion
		// that follows reports the failure.
		for (int i = 0; i < 1500 && !done(); i++)
		{
			Thread.Sleep(10);
			PlayerLoop.RunFrame();
		}
	}

	static int FreePort()
	{
		// Port 0 lets the OS pick a free port. The listener stops at once, so the port is most
		// likely closed when it is used and a connect to it is refused.
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	[Fact]
	public void SchemaParsesMessagesStructsArraysMapsAndComments()
	{
		// In this syntax '--' comments out the rest of a line, '.' declares a struct, and a name
		// followed by a number declares a message. Structs inside a message are qualified, e.g.
		// Bag.Slot, and the commented-out "Ignored 9" must not become a message.
		Group g = new ProtocolResolver().ParseProtocolString(@"
-- comment line: Ignored 9 { }
. Item { int32 id = 1 string name = 2 }
Bag 7 {   -- a message
	. Slot { Item item = 1 uint8[] marks = 2 }
	. req { Slot[] slots = 3 }
	. ret { Item<id> items = 31 }
}");
		Msg bag = g.GetMsg("Bag");
		Assert.Same(bag, g.GetMsg(7));
		Assert.Null(g.GetMsg("Ignored"));
		// The structs are listed in declaration order: the top-level Item first, then the nested
		// ones under their qualified names.
		Assert.Equal(new[] { "Item", "Bag.Slot", "Bag.req", "Bag.ret" }, new System.Collections.Generic.List<string>(g.Structs.Keys).ToArray());
		// GetField looks a field up either by name or by its tag number.
		Field item = g.GetType("Bag.Slot").GetField("item"), marks = g.GetType("Bag.Slot").GetField(2);
		Assert.Equal("Item", item.Type);
		Assert.True(marks.IsArray && marks.Type == "uint8" && marks.Name == "marks" && marks.Key == null);
		Field slots = g.GetType("Bag.req").GetField(3), items = g.GetType("Bag.ret").GetField(31);
		Assert.True(slots.IsArray && slots.Type == "Bag.Slot");
		Assert.True(items.IsArray && items.Key == "id" && items.Type == "Item");
	}

	[Fact]
	public void RunConnectsSendsReceivesAndCloses()
	{
		// The server is newer than the client: its Login.ret has a string field the client lacks,
		// which the client must skip by the string's own length.
		string schema = File.ReadAllText(SchemaPath).Replace("string nick = 2", "string nick = 2\n\t\tstring motd = 9");
		using (GameServer server = new GameServer(schema))
		{
			string got = null;
			// Called once per decoded request. The first reply uses the default code and the
			// second uses code 5, which gives OnData(Login,0) followed by OnData(Login,5).
			server.OnRequest = (session, name, req) =>
			{
				got = name + " " + req["account"] + " " + req["version"];
				session.Reply("Login", (LuaTable)Eval("{ uid = 70000, motd = 'hello there', nick = 'Ann', items = { { id = 7, name = 'sword', count = 2 }, { id = 9, name = 'shield', count = 1 } } }"));
				session.Reply("Login", (LuaTable)Eval("{}"), 5);
			};
			int id = Open(server.Port);
			RunUntil(() => Log(id) != "");
			Assert.Equal("onConnected+ ", Log(id));

			// The mark is taken before sending, so LogSince sees the error for the unknown 'Nope'.
			// The Login sent after it still goes out.
			int mark = TestEnv.LogMark();
			lua.DoString("NetworkManager.Instance:Send(" + id + ", 'Nope', {}) NetworkManager.Instance:Send(" + id + ", 'Login', { account = 'ann', version = 3 })");
			Assert.Contains("protocol Nope not exist", TestEnv.LogSince(mark));
			// Waits for the second reply, whose log entry ends in "5)".
			RunUntil(() => Log(id).Contains("5)"));
			Assert.Equal("Login ann 3", got);
			Assert.Equal("onConnected+ OnData(Login,0) OnData(Login,5) ", Log(id));
			// net.data[#net.data - 1] is the first reply, because the empty code-5 reply comes
			// last. Lua numbers arrive as doubles, motd is nil because the client skipped the
			// field, and #net.data of 2 shows exactly two data events.
			Assert.Equal(new object[] { 70000.0, "Ann", true, "sword", 1.0, 2.0 },
				lua.DoString("local m = net.data[#net.data - 1] return m.uid, m.nick, m.motd == nil, m.items[7].name, m.items[9].count, #net.data"));
			// Zero means the server found no frame it could not decode.
			Assert.Equal(0, server.BadFrames);

			lua.DoString("NetworkManager.Instance:Close(" + id + ")");
			// Closing on the client ends the session on the server's side.
			RunUntil(() => !server.Sessions[0].IsOpen);
			Assert.False(server.Sessions[0].IsOpen);
		}
	}

	[Fact]
	public void ThreeOpenConnectionsSendTheNextToTheBackupAndCloseCountsThemDown()
	{
		using (GameServer main = new GameServer(File.ReadAllText(SchemaPath)))
		using (GameServer backup = new GameServer(File.ReadAllText(SchemaPath)))
		{
			// Counts down any connection an earlier run left open (Close never counts below zero).
			lua.DoString("for i = 1, 10 do NetworkManager.Instance:Close(-1) end");
			int[] ids = new int[4];
			// Opens four clients, each with the same main and backup ports.
			for (int i = 0; i < 4; i++) ids[i] = Open(main.Port, backup.Port);
			RunUntil(() => Array.TrueForAll(ids, i => Log(i) != "") && main.Sessions.Count + backup.Sessions.Count == 4);
			Assert.All(ids, i => Assert.Equal("onConnected+ ", Log(i)));
			// The first three connections go to main and the fourth goes to the backup.
			Assert.Equal(3, main.Sessions.Count);
			Assert.Single(backup.Sessions);

			foreach (int i in ids) lua.DoString("NetworkManager.Instance:Close(" + i + ")");
			// After all four are closed the count is back at zero, so this connection should go to
			// main. The Single check on the backup confirms it got no second session.
			int again = Open(main.Port, backup.Port);
			RunUntil(() => Log(again) != "" && (main.Sessions.Count > 3 || backup.Sessions.Count > 1));
			Assert.Equal("onConnected+ ", Log(again));
			Assert.Single(backup.Sessions);
			lua.DoString("NetworkManager.Instance:Close(" + again + ")");
		}
	}

	[Fact]
	public void ClosedPortAndTimedOutConnectReportFailure()
	{
		// FreePort gives a closed port, so this connect is refused.
		int refused = Open(FreePort());
		using (Socket full = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
		using (TcpClient filler = new TcpClient())
		{
			// A listener whose one-place backlog is taken drops further connects: they hang.
			full.Bind(new IPEndPoint(IPAddress.Loopback, 0));
			full.Listen(0);
			filler.Connect((IPEndPoint)full.LocalEndPoint);
			// ConnectTimeoutMs is static, so it is saved here and restored in finally to keep
			// other tests unaffected.
			int saved = SocketClient.ConnectTimeoutMs;
			SocketClient.ConnectTimeoutMs = 200;
			try
			{
				int hung = Open(((IPEndPoint)full.LocalEndPoint).Port);
				RunUntil(() => Log(refused) != "" && Log(hung) != "");
				// A refused connect reports onConnected with is_ok false, while a connect that
				// times out reports onDisConnect instead.
				Assert.Equal("onConnected- ", Log(refused));
				Assert.Equal("onDisConnect ", Log(hung));
				lua.DoString("NetworkManager.Instance:Close(" + refused + ") NetworkManager.Instance:Close(" + hung + ")");
			}
			finally
			{
				SocketClient.ConnectTimeoutMs = saved;
			}
		}
	}

	[Fact]
	public void ServerCloseComesAfterTheDataAlreadySent()
	{
		using (GameServer server = new GameServer(File.ReadAllText(SchemaPath)))
		{
			server.OnRequest = (session, name, req) =>
			{
				// Replies and then closes at once. The test checks that the client still delivers
				// the data event before reporting the disconnect.
				session.Reply("Login", (LuaTable)Eval("{ uid = 1 }"));
				session.Close();
			};
			int id = Open(server.Port);
			RunUntil(() => Log(id) != "");
			lua.DoString("NetworkManager.Instance:Send(" + id + ", 'Login', { account = 'bob' })");
			RunUntil(() => Log(id).Contains("onDisConnect"));
			Assert.Equal("onConnected+ OnData(Login,0) onDisConnect ", Log(id));
			lua.DoString("NetworkManager.Instance:Close(" + id + ")");
		}
	}

	[Fact]
	public void SocketClientExchangesFramesAndFailsOnAClosedPort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		SocketClient client = new SocketClient();
		try
		{
			client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
			using (TcpClient peer = listener.AcceptTcpClient())
			{
				NetworkStream stream = peer.GetStream();
				// This test uses SocketClient directly, without Lua, and polls its _state until
				// the connect completes.
				RunUntil(() => client._state == SocketClient.ConnectState.Connected);
				// The client's bytes must reach the peer exactly as framed here, header included.
				byte[] sent = Frame(new byte[] { 5, 1, 0, 0, 0, 9 }, 0);
				client.SendMessage(new ByteBuffer(sent));
				byte[] echo = new byte[sent.Length];
				// A single Read may return only part of the frame, so the loop keeps reading until
				// every byte has arrived.
				for (int n = 0; n < echo.Length;) n += stream.Read(echo, n, echo.Length - n);
				Assert.Equal(sent, echo);

				// A frame with a wrong CRC is dropped; the good one after it arrives whole.
				byte[] bad = Frame(new byte[] { 4, 1, 0, 0, 0 }, 1), good = Frame(new byte[] { 4, 1, 0, 2, 0 }, 0);
				stream.Write(bad, 0, bad.Length);
				// The good frame is split after 10 bytes (length, CRC and 2 bytes of the 8-byte
				// field), with a pause between the writes, so the client has to hold a partial
				// frame until the rest arrives.
				stream.Write(good, 0, 10);
				Thread.Sleep(50);
				stream.Write(good, 10, good.Length - 10);
				var packets = new System.Collections.Generic.List<ByteBuffer>();
				RunUntil(() => { client.FetchPackets(packets); return packets.Count > 0; });
				Assert.Single(packets);
				// The packet holds only the payload; the 16-byte header has been stripped.
				Assert.Equal(new byte[] { 4, 1, 0, 2, 0 }, packets[0].ToBytes());
			}
			// Disposing peer closes the connection from the far side, which moves the client to
			// Closed.
			RunUntil(() => client._state != SocketClient.ConnectState.Connected);
			Assert.Equal(SocketClient.ConnectState.Closed, client._state);
		}
		finally
		{
			client.Close();
			listener.Stop();
		}

		SocketClient refused = new SocketClient();
		refused.Connect("127.0.0.1", FreePort());
		RunUntil(() => refused._state != SocketClient.ConnectState.NotConnect);
		// A refused connect may show up as either ConnectFailed or TimeOut, so both are accepted.
		Assert.Contains(refused._state, new[] { SocketClient.ConnectState.ConnectFailed, SocketClient.ConnectState.TimeOut });
	}

	/// <summary>
	/// Builds a frame: a length that counts the 16 header bytes (4 length, 4 CRC, 8 zero), the
	/// payload's CRC-32 XOR crcError, 8 zero bytes, then the payload. For example, a 6-byte payload
	/// gets a length of 22.
	/// </summary>
	static byte[] Frame(byte[] payload, uint crcError)
	{
		ByteBuffer b = new ByteBuffer();
		b.WriteUint((uint)payload.Length + 16);
		b.WriteUint(CRCCreator.GetCrc32(payload) ^ crcError);
		b.WriteUlong(0);
		b.WriteBytes(payload);
		return b.ToBytes();
	}

	[Fact]
	public void Crc32OfTheCheckString()
	{
		// 0xCBF43926 is the standard CRC-32 check value for the ASCII string "123456789".
		Assert.Equal(0xCBF43926u, CRCCreator.GetCrc32(Encoding.ASCII.GetBytes("123456789")));
	}
}
