using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// One TCP connection to the game server. Connect returns at once; a background thread connects,
/// then reads. NetworkManager polls _state from the main thread and takes whole packets with
/// FetchPackets. The socket thread logs through UnityEngine.Debug, which is thread-safe (Debugger is not).
///
/// Frames go the same way in both directions (NetworkManager.Send builds the outgoing ones):
/// uint32 total length (little-endian, the 16-byte header included) | uint32 CRC-32 of the payload |
/// 8-byte key | payload. A received payload holds whole records (Vchar len | ushort code | ushort err |
/// body); frames whose CRC does not match are dropped.
/// </summary>
public class SocketClient
{
    public enum ConnectState
    {
        NotConnect,     // connecting, or not started
        Connected,
        TimeOut,        // the connect took longer than ConnectTimeoutMs
        ConnectFailed,  // the connect was refused or failed
        Closed,         // closed by either side, or broken
    }

    // How long a connect may take before the state becomes TimeOut (settable, e.g. by tests).
    public static int ConnectTimeoutMs = 5000;
    const int HEADER_SIZE = 16;
    const int MAX_FRAME_SIZE = 16 * 1024 * 1024;

    // Written by the socket thread (and Close), read by NetworkManager.
    public volatile ConnectState _state = ConnectState.NotConnect;
    // Read and written by NetworkManager only.
    public ConnectState _last_state = ConnectState.NotConnect;

    private readonly object _lock = new object();
    private readonly List<byte[]> _packets = new List<byte[]>();
    private TcpClient _client;
    private NetworkStream _stream;
    private bool _closed;

    public void Connect(string ip, int port)
    {
        Thread thread = new Thread(() => Run(ip, port));
        thread.IsBackground = true;
        thread.Name = "SocketClient " + ip + ":" + port;
        thread.Start();
    }

    public void SendMessage(ByteBuffer buffer)
    {
        byte[] bytes = buffer.ToBytes();
        NetworkStream stream = _stream;
        if (_state != ConnectState.Connected || stream == null) return;
        try
        {
            lock (stream)
            {
                stream.Write(bytes, 0, bytes.Length);
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("socket send failed: " + e.Message);
            Shut(ConnectState.Closed);
        }
    }

    /// <summary>
    /// Appends every packet received since the last call, each a read-mode ByteBuffer.
    /// </summary>
    public void FetchPackets(List<ByteBuffer> packets)
    {
        lock (_lock)
        {
            for (int i = 0; i < _packets.Count; i++)
            {
                packets.Add(new ByteBuffer(_packets[i]));
            }
            _packets.Clear();
        }
    }

    public void Close()
    {
        Shut(ConnectState.Closed);
    }

    /// <summary>
    /// Ends the connection once; the first reason wins.
    /// </summary>
    private void Shut(ConnectState state)
    {
        TcpClient client;
        lock (_lock)
        {
            if (_closed) return;
            _closed = true;
            client = _client;
            _client = null;
            _stream = null;
            _state = state;
        }
        if (client != null) client.Dispose();
    }

    private void Run(string ip, int port)
    {
        TcpClient client = new TcpClient();
        lock (_lock)
        {
            if (_closed) { client.Dispose(); return; }
            _client = client;
        }
        try
        {
            if (!client.ConnectAsync(ip, port).Wait(ConnectTimeoutMs))
            {
                Shut(ConnectState.TimeOut);
                return;
            }
        }
        catch (Exception e)
        {
            if (!_closed) UnityEngine.Debug.LogError(string.Format("socket connect to {0}:{1} failed: {2}", ip, port, e.GetBaseException().Message));
            Shut(ConnectState.ConnectFailed);
            return;
        }
        NetworkStream stream;
        lock (_lock)
        {
            if (_closed) return;
            stream = _stream = client.GetStream();
            _state = ConnectState.Connected;
        }
        try
        {
            Read(stream);
        }
        catch (Exception e)
        {
            if (!_closed) UnityEngine.Debug.LogError("socket read failed: " + e.Message);
        }
        Shut(ConnectState.Closed);
    }

    /// <summary>
    /// Cuts the stream into frames until the server closes it.
    /// </summary>
    private void Read(NetworkStream stream)
    {
        byte[] chunk = new byte[8192];
        MemoryStream pending = new MemoryStream();
        while (true)
        {
            int n = stream.Read(chunk, 0, chunk.Length);
            if (n <= 0) return;
            pending.Write(chunk, 0, n);

            byte[] data = pending.GetBuffer();
            int length = (int)pending.Length;
            int offset = 0;
            while (length - offset >= 4)
            {
                uint size = BinaryPrimitives.ReadUInt32LittleEndian(data.AsSpan(offset));
                if (size < HEADER_SIZE || size > MAX_FRAME_SIZE)
                {
                    throw new IOException("bad frame length " + size);
                }
                if (length - offset < size) break;

                byte[] payload = new byte[size - HEADER_SIZE];
                Buffer.BlockCopy(data, offset + HEADER_SIZE, payload, 0, payload.Length);
                uint crc = BinaryPrimitives.ReadUInt32LittleEndian(data.AsSpan(offset + 4));
                if (crc == CRCCreator.GetCrc32(payload))
                {
                    lock (_lock) { _packets.Add(payload); }
                }
                else
                {
                    UnityEngine.Debug.LogError("socket frame dropped: CRC mismatch");
                }
                offset += (int)size;
            }
            MemoryStream rest = new MemoryStream();
            rest.Write(data, offset, length - offset);
            pending = rest;
        }
    }
}
