/*
 * Keeps socket clients under integer ids and encodes and frames outgoing messages using a parsed
 * protocol group. It turns connection changes and incoming packets into tables for a single Lua
 * callback. InitProtocol must run before Send or any packet arrives, and Update does nothing until
 * SetCb supplies the callback. New clients wait in a staging dictionary and removals in a list,
 * both applied by Update around its loop over live clients, since a Dictionary cannot change while
 * it is enumerated. Connection state is only observed when Update polls it.
 */
using NorneLix;
using network.protocol;
using System;
using System.Collections.Generic;
using UnityEngine;

public class NetworkManager
{
    private static NetworkManager mInstance;
    private network.protocol.ProtocolResolver resolver = new network.protocol.ProtocolResolver();
    private network.protocol.Group networkProtocolGroup;
    private network.protocol.ProtocolReadWriter protocolReadWriter = new network.protocol.ProtocolReadWriter();
    private Dictionary<int, SocketClient> _clients = new Dictionary<int, SocketClient>();
    private List<ByteBuffer> _packets = new List<ByteBuffer>();
    private NorneLix.LuaFunction cb;
    private Dictionary<int, SocketClient> _new_clients = new Dictionary<int, SocketClient>();
    private List<int> _deleted_clients = new List<int>();
    private int _id_helper = 0;
    private int timeout_count = 0;
    /// <summary>
    /// Once more than this many clients have been opened without a matching Close, NewClient
    /// connects to the backup address.
    /// </summary>
    private const int BACK_UP_COUNT = 3;
    public static NetworkManager Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new NetworkManager();
            }
            return mInstance;
        }
    }

    public NetworkManager()
    {
    }

    /// <summary>
    /// Shared by all clients and incremented before each Send, so the first message uses 2.
    /// </summary>
    private static uint MessageIndex = 1;
    public void InitProtocol(string content)
    {
        // Init is skipped when the static type table already has entries, so parsing new protocol
        // text does not fill it again.
        if (ProtocolReadWriter.DataTypeInfo.Count == 0) protocolReadWriter.Init();
        this.networkProtocolGroup = resolver.ParseProtocolString(content);
    }

    public void SetCb(LuaFunction func)
    {
        this.cb = func;
    }

    public int NewClient(string ip, int port, string ip_backup, int port_backup)
    {
        // Example: with no Close calls, the first three clients use ip, and the fourth uses
        // ip_backup because timeout_count reaches 4.
        this.timeout_count += 1;
        this._id_helper += 1;
        SocketClient client = new SocketClient();
        // The client enters _clients only on the next Update, so until then Send with this id
        // returns without sending.
        this._new_clients[this._id_helper] = client;
        if (timeout_count > BACK_UP_COUNT)
        {
            client.Connect(ip_backup, port_backup);
        }
        else
        {
            client.Connect(ip, port);
        }
        return this._id_helper;
    }

    public void Send(int id, string name, LuaTable tb)
    {
        SocketClient client;
        this._clients.TryGetValue(id, out client);
        if (client == null) return;
        if(client._state != SocketClient.ConnectState.Connected)
        {
            return;
        }
        Msg protoMsg = this.networkProtocolGroup.GetMsg(name);
        if(protoMsg == null)
        {
            Debugger.Log(String.Format("protocol {0} not exist", name));
            return;
        }
        MessageIndex += 1;
        ByteBuffer msgbuff = new ByteBuffer();
        protocolReadWriter.Req(protoMsg.Id, msgbuff, tb, this.networkProtocolGroup);

        // The frame built below is: uint total length, uint CRC32, 8-byte encrypted key, then
        // Vchar length, ushort message id and body. The CRC covers only the part after the header.
        ByteBuffer buffer = new ByteBuffer();
        buffer.WriteUshort(protoMsg.Id);
        buffer.WriteBytes(msgbuff.ToBytes());
        msgbuff.Close();
        byte[] bytes = buffer.ToBytes();
        ByteBuffer vcBuffer = new ByteBuffer();
        vcBuffer.WriteVchar((uint)bytes.Length);
        vcBuffer.WriteBytes(bytes);
        bytes = vcBuffer.ToBytes();

        ByteBuffer da = new ByteBuffer();
        // The 16 is the header itself: 4 length + 4 CRC + 8 key bytes. Example: a 10-byte body
        // gives 12 bytes with the id, 13 with a one-byte Vchar, and 29 in this field.
        da.WriteUint((uint)(Convert.ToUInt32(bytes.Length) + 16));
        uint crc = CRCCreator.GetCrc32(bytes);
        da.WriteUint(crc);
        uint timestamp = TimeSpanUtils.ConvertDateTimeToUInt(System.DateTime.Now);

        ByteBuffer tmp = new ByteBuffer();
        // BitConverter uses host byte order, so on little-endian hosts the timestamp fills the low
        // four bytes of high and MessageIndex the upper four.
        tmp.WriteBytes(BitConverter.GetBytes(timestamp));
        tmp.WriteBytes(BitConverter.GetBytes(MessageIndex));
        ulong high = System.BitConverter.ToUInt64(tmp.ToBytes(), 0);

        byte[] key = DesCreator.Encrypt(BitConverter.GetBytes(high));
        da.WriteUlong(BitConverter.ToUInt64(key, 0));

        da.WriteBytes(bytes);
        client.SendMessage(da);

        vcBuffer.Close();
        tmp.Close();
        buffer.Close();
    }

    public void Close(int id)
    {
        // Decremented even when id is unknown, so the count is floored at zero to keep the backup
        // threshold meaningful.
        this.timeout_count -= 1;
        if(this.timeout_count < 0)
        {
            Debugger.Log(String.Format("========================== socket close error {0}", this.timeout_count.ToString()));
            this.timeout_count = 0;
        }
        SocketClient client;
        this._clients.TryGetValue(id, out client);
        if (client == null) return;
        client.Close();
        this._deleted_clients.Add(id);
    }

    public void Update()
    {
        if (cb == null) return;

        // Staged clients are merged before the loop so that Add never runs while _clients is being
        // enumerated.
        foreach (var item in this._new_clients)
        {
            this._clients.Add(item.Key, item.Value);
        }
        this._new_clients.Clear();

        try
        {
            foreach (var items in _clients)
            {
                int id = items.Key;
                SocketClient client = items.Value;

                // A client whose attempt ends in a state other than Connected or TimeOut gets one
                // onConnected with is_ok false. After that its _last_state matches neither branch.
                if (client._last_state == SocketClient.ConnectState.NotConnect)
                {
                    if (client._last_state == client._state)
                    {
                        continue;
                    }
                    if (client._state == SocketClient.ConnectState.Connected)
                    {
                        client._last_state = client._state;
                        OnClientConnect(id, client, true);
                    }
                    else if (client._state == SocketClient.ConnectState.TimeOut)
                    {
                        // _last_state stays NotConnect; the client is removed after the loop, so
                        // it is not checked again.
                        OnClientDisconnect(id);
                        this._deleted_clients.Add(id);
                    }
                    else
                    {
                        client._last_state = client._state;
                        OnClientConnect(id, client, false);
                    }
                }
                else if (client._last_state == SocketClient.ConnectState.Connected)
                {
                    bool disconnect = !(client._state == client._last_state);
                    // Packets are fetched before the disconnect is reported, so data received just
                    // before the drop still reaches Lua.
                    CheckPackages(id, client);
                    if (disconnect)
                    {
                        client._last_state = client._state;
                        OnClientDisconnect(id);
                        this._deleted_clients.Add(id);
                    }
                }
            }
        }
        catch (Exception e)
        {
            // An exception skips the remaining clients this frame, but the deletions below still
            // run.
            Debugger.LogError(e.ToString());
        }
        int key = 0;
        for (int i = 0, n = _deleted_clients.Count; i < n; i++)
        {
            key = this._deleted_clients[i];
            this._clients.Remove(key);
        }
        this._deleted_clients.Clear();
    }

    private void OnClientConnect(int id, SocketClient client, bool is_ok)
    {
        try
        {
            LuaTable message = Lua.Inst.NewTable();
            message["name"] = "onConnected";
            message["client"] = id;
            message["is_ok"] = is_ok;
            Lua.Inst.CallFunction(cb, message);
        }
        finally
        {
        }
    }

    private void OnClientDisconnect(int id)
    {
        try
        {
            LuaTable message = Lua.Inst.NewTable();
            message["name"] = "onDisConnect";
            message["client"] = id;
            Lua.Inst.CallFunction(cb, message);
        }
        finally
        {

        }
    }

    private void CheckPackages(int id, SocketClient client)
    {
        client.FetchPackets(_packets);
        try
        {
            foreach (ByteBuffer buffer in _packets)
            {
                OnPacket(id, buffer);
            }
        }
        finally
        {
            // Clearing in finally keeps packets from a failed OnPacket from being delivered again
            // on the next fetch.
            _packets.Clear();
        }
    }

    private void OnPacket(int id, ByteBuffer buffer)
    {
        // A packet may hold several records: Vchar length, ushort code, ushort error, then length
        // - 4 body bytes, so the length counts code and error. Example: a length of 10 means a
        // 6-byte body.
        while (buffer.LeftSize() != 0)
        {
            uint len = buffer.ReadVchar();
            ushort code = buffer.ReadUshort();
            ushort err = buffer.ReadUshort();
            Msg protocol_msg = this.networkProtocolGroup.GetMsg(code);

            if(protocol_msg == null)
            {
                // An unknown code or an impossible length drops the rest of the packet, since the
                // next record boundary cannot be found.
                break;
            }

            if (len < 4 || (long)len - 4 > buffer.LeftSize())
            {
                break;
            }

            ByteBuffer reader = new ByteBuffer(buffer.ReadLength((int)len - 4));
            OnMessage(id, protocol_msg, err, reader);
        }
        buffer.Close();
    }

    private void OnMessage(int id, Msg protocol_msg, ushort err, ByteBuffer data)
    {
        LuaTable tb = Lua.Inst.NewTable();
        protocolReadWriter.RecvRet(protocol_msg.Id, data, tb, this.networkProtocolGroup);
        LuaTable ret = Lua.Inst.NewTable();
        ret["name"] = "OnData";
        ret["client"] = id;
        // Lua receives the message name from the protocol, not the numeric code.
        ret["code"] = protocol_msg.Name;
        ret["err"] = err;
        ret["msg"] = tb;
        Lua.Inst.CallFunction(cb, ret);
    }
}

public class NetworkMessage
{
    public NorneLix.LuaTable Message;
    public ushort ErrorCode;
    public string Name;
    public NetworkMessage(string name, NorneLix.LuaTable message, ushort errorCode)
    {
        this.Message = message;
        this.Name = name;
        this.ErrorCode = errorCode;
    }
}
