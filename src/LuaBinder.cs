/*
 * A static binder with a shared list of strings and a Bind entry point that takes a Lua state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NorneLix;

public static class LuaBinder {
    public static List<string> wrapList = new List<string> ();

    public static void Bind (IntPtr L, string type = null) {
    }
}
