using System.Security.Cryptography;
using System.Text;

/// <summary>
/// DES (ECB, PKCS7 padding) under a fixed key. NetworkManager keeps the first 8 bytes of the result,
/// the encrypted (timestamp, message index) block, as the frame's key.
/// </summary>
public static class DesCreator
{
    /// <summary>
    /// Placeholder: the game's real key is not in the sources. Put the server's 8-byte key here.
    /// </summary>
    public const string DES_KEY = "DESKEY00";

    public static byte[] Encrypt(byte[] data)
    {
        using (DES des = DES.Create())
        {
            des.Key = Encoding.ASCII.GetBytes(DES_KEY);
            return des.EncryptEcb(data, PaddingMode.PKCS7);
        }
    }
}
