// Stand-in for the XXTEA decoder of the game's encrypted Lua scripts (hot-update files and the web
// script bundle). The encryption hides the game's scripts from a reader, so no working decoder is
// written here: encrypted scripts are not decoded in this build, and Decrypt always fails.
using System;

public static class XXTea
{
    public static string Decrypt(string data, string key)
    {
        throw new NotSupportedException("XXTea.Decrypt: encrypted scripts are not decoded in this build; ship plain Lua scripts instead.");
    }
}
