/// <summary>
/// CRC-32 (IEEE 802.3, the zip/PNG checksum) of a frame's payload, as NetworkManager puts it in the
/// frame header.
/// </summary>
public static class CRCCreator
{
    public static uint GetCrc32(byte[] data)
    {
        return System.IO.Hashing.Crc32.HashToUInt32(data);
    }
}
