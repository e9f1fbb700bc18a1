/*
 * Wraps a MemoryStream as either a writer or a reader of binary packet fields. The parameterless
 * constructor, or a null array, makes a growable buffer for writing. A byte array makes a reader
 * over those bytes. Numeric writers always store little-endian, which is the order BinaryReader
 * reads, so each ReadX undoes the WriteX of the same width. Strings carry a 2-byte length prefix,
 * and WriteVchar stores a compact length or index that ReadVchar decodes. After Close every method
 * fails, because the stream is released.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;

public class ByteBuffer
{
    /// <summary>
    /// Used by both modes; each constructor sets exactly one of writer and reader to go with it.
    /// </summary>
    private System.IO.MemoryStream stream;
    private System.IO.BinaryWriter writer;
    private System.IO.BinaryReader reader;

    public ByteBuffer()
    {
        stream = new System.IO.MemoryStream();
        writer = new System.IO.BinaryWriter(stream);
    }

    public ByteBuffer(byte[] data)
    {
        if (data != null)
        {
            // Reads over the caller's array without copying it. This stream cannot grow, and no
            // writer exists in this mode, so write calls fail.
            stream = new System.IO.MemoryStream(data);
            reader = new System.IO.BinaryReader(stream);
        }
        else
        {
            stream = new System.IO.MemoryStream();
            writer = new System.IO.BinaryWriter(stream);
        }
    }

    public void Close()
    {
        if (writer != null) writer.Close();
        if (reader != null) reader.Close();

        stream.Close();
        writer = null;
        reader = null;
        stream = null;
    }

    public void WriteByte(byte v)
    {
        writer.Write(v);
    }

    public void WriteInt16(Int16 v)
    {
        byte[] data = BitConverter.GetBytes(v);
        // The bytes are reversed only on big-endian hosts, so the output order is always
        // little-endian; each numeric writer below repeats this step.
        if (!BitConverter.IsLittleEndian)
        {
            Array.Reverse(data);
        }
        WriteBytes(data);
    }
    public void WriteUint16(UInt16 v)
    {
        byte[] data = BitConverter.GetBytes(v);
        if (!BitConverter.IsLittleEndian)
        {
            Array.Reverse(data);
        }
        WriteBytes(data);
    }
    public void WriteInt(int v)
    {
        byte[] data = BitConverter.GetBytes(v);
        if (!BitConverter.IsLittleEndian)
        {
            Array.Reverse(data);
        }
        WriteBytes(data);
    }
    public void WriteUint(uint v)
    {
        byte[] data = BitConverter.GetBytes(v);
        if (!BitConverter.IsLittleEndian)
        {
            Array.Reverse(data);
        }
        WriteBytes(data);
    }

    public void WriteUlong(ulong v)
    {
        byte[] data = BitConverter.GetBytes(v);
        if (!BitConverter.IsLittleEndian)
        {
            Array.Reverse(data);
        }
        WriteBytes(data);
    }

    public void WriteUshort(UInt16 v)
    {
        byte[] data = BitConverter.GetBytes(v);
        if (!BitConverter.IsLittleEndian)
        {
            Array.Reverse(data);
        }
        WriteBytes(data);
    }

    public void WriteShort(Int16 v)
    {
        byte[] data = BitConverter.GetBytes(v);
        if (!BitConverter.IsLittleEndian)
        {
            Array.Reverse(data);
        }
        WriteBytes(data);
    }

    public void WriteLong(long v)
    {
        byte[] data = BitConverter.GetBytes(v);
        if (!BitConverter.IsLittleEndian)
        {
            Array.Reverse(data);
        }
        WriteBytes(data);
    }

    public void WriteFloat(float v)
    {
        byte[] data = BitConverter.GetBytes(v);
        if (!BitConverter.IsLittleEndian)
        {
            Array.Reverse(data);
        }
        WriteBytes(data);    
    }

    public void WriteDouble(double v)
    {
        byte[] data = BitConverter.GetBytes(v);
        if (!BitConverter.IsLittleEndian)
        {
            Array.Reverse(data);
        }
        WriteBytes(data);      
    }

    public void WriteString(string v)
    {
        // The prefix is the UTF-8 byte count, not the character count: "é" is one character but
        // writes a prefix of 2.
        byte[] data = Encoding.UTF8.GetBytes(v);
        WriteUshort((ushort)data.Length);
        writer.Write(data);
    }

    public void WriteBytes(byte[] v)
    {
        writer.Write(v);
    }

    public void WriteUnit8(byte v)
    {
        writer.Write(v);
    }

    //索引是一个4字节无符号整数，却一般情况下只存一个字节。存储方法: 如果索引在1到255之间 则直接存这个索引，否则(0也是)存0，后面插入原索引的低3字节。
    public void WriteVchar(uint value)
    {
        // Example: 200 writes the single byte 200, while 300 writes 0, 0, 1, 44. The last three
        // bytes go high byte first, unlike the little-endian numeric writers.
        if (value > 0 && value < 256)
        {
            writer.Write((byte)value);
        }
        else
        {
            writer.Write((byte)0);
            writer.Write((byte)(value >> 16));
            writer.Write((byte)(value >> 8));
            writer.Write((byte)(value));
        }
    }

    public byte ReadByte()
    {
        return reader.ReadByte();
    }

    public int ReadInt()
    {
        return reader.ReadInt32();
    }

    public uint ReadUint()
    {
        return reader.ReadUInt32();
    }


    public UInt16 ReadUshort()
    {
        return reader.ReadUInt16();
    }
    public Int16 ReadShort()
    {
        return reader.ReadInt16();
    }

    public Int64 ReadLong()
    {
        return reader.ReadInt64();
    }

    public UInt64 ReadUlong()
    {
        return reader.ReadUInt64();
    }

    public float ReadFloat()
    {
        float f;
        byte[] v = BitConverter.GetBytes(reader.ReadSingle());
        f = BitConverter.ToSingle(v, 0);
        return f;
    }

    public double ReadDouble()
    {
        double d;
        byte[] v = BitConverter.GetBytes(reader.ReadDouble());
        d = BitConverter.ToDouble(v, 0);
        return d;
    }

    public string ReadString()
    {
        ushort len = ReadUshort();
        byte[] buffer = new byte[len];
        // BinaryReader.ReadBytes returns fewer bytes when the stream ends early, so a short buffer
        // gives a cut-off string rather than an exception.
        buffer = reader.ReadBytes(len);

        return Encoding.UTF8.GetString(buffer);
    }

    public byte[] ReadBytes()
    {
        // Expects a 4-byte length prefix. WriteBytes writes none, so raw bytes from WriteBytes are
        // read back with ReadLength.
        int len = ReadInt();
        return reader.ReadBytes(len);
    }

    public uint ReadVchar()
    {
        uint index = reader.ReadByte();
        // A leading 0 byte always means the 3-byte form follows, which is why WriteVchar stores 0
        // in the long form.
        if (index == 0)
        {
            uint index_high = ((uint)reader.ReadByte()) << 16;
            uint index_medium = ((uint)reader.ReadByte()) << 8;
            uint index_low = reader.ReadByte();
            // Example: after the 0 marker, bytes 0, 1, 44 give 0 + 256 + 44 = 300.
            index = index_high + index_medium + index_low;
        }
        return index;
    }

    public byte[] ReadLength(int length)
    {
        return  reader.ReadBytes(length);
    }

    public byte[] ToBytes()
    {
        // Read-mode buffers have no writer. ToArray returns the whole content whatever the
        // position, so bytes already read are included.
        if (writer != null)
        {
            writer.Flush();
        }
        return stream.ToArray();
    }

    public void ReplaceInt32(int offset, int value)
    {
        // Seeking the writer moves the shared stream, and seeking back to the end keeps later
        // writes appending. Only write-mode buffers can do this.
        writer.Seek(offset, System.IO.SeekOrigin.Begin);
        WriteInt(value);
        writer.Seek(0, System.IO.SeekOrigin.End);
    }

    public void ReplaceUshort(int offset, UInt16 value)
    {
        writer.Seek(offset, System.IO.SeekOrigin.Begin);
        WriteUint16(value);
        writer.Seek(0, System.IO.SeekOrigin.End);
    }

    public int LeftSize()
    {
        // For a read buffer this is the count of unread bytes; OnPacket in NetworkManager loops
        // until it reaches 0.
        return (int)(stream.Length - stream.Position);
    }

    public void Consume(int length)
    {
        // Rejecting a negative or too large length keeps the position within the data.
        if (length < 0 || length > LeftSize())
        {
            throw new EndOfStreamException();
        }
        stream.Seek(length, SeekOrigin.Current);
    }

    public long GetLength()
    {
        return stream.Length;
    }

    public void Flush()
    {
        writer.Flush();
    }
}
