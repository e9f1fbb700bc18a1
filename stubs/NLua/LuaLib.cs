// Stand-in for NLua's LuaLib (NLua and KeraLua are not used here): the static Lua API calls that src
// makes, as P/Invoke into Debian's Lua 5.2 (liblua5.2.so.0), with the C macros written in C#.
// LuaLError raises a managed LuaException; every C function pushed through LuaPushStdCallCFunction
// runs in a trampoline that catches any managed exception and returns normally, after setting a Lua
// return hook that raises the message as a Lua error once the C# frame is gone. No native longjmp
// passes over a managed frame: the calls that can run a metamethod (gettable, settable, getglobal,
// setglobal, equal) run under lua_pcall and throw a LuaException on error. An error raised at the top level (outside any Lua call) reaches the C# caller.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;
using NLua.Exceptions;

namespace NLua
{
    public static class LuaIndexes
    {
        // LUA_REGISTRYINDEX of Lua 5.2: -LUAI_MAXSTACK - 1000.
        public const int Registry = -1001000;
    }

    public static class LuaLib
    {
        const string LIB = "liblua5.2.so.0";
        const int LUA_RIDX_GLOBALS = 2;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int CFunction(IntPtr L);

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr luaL_newstate();
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void luaL_openlibs(IntPtr L);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_close(IntPtr L);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr lua_atpanic(IntPtr L, CFunction f);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int lua_gettop(IntPtr L);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_settop(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_pushvalue(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_remove(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int lua_type(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern double lua_tonumberx(IntPtr L, int idx, IntPtr isnum);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int lua_toboolean(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern UIntPtr lua_rawlen(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr lua_touserdata(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_pushnil(IntPtr L);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_pushnumber(IntPtr L, double n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_pushboolean(IntPtr L, int b);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_getfield(IntPtr L, int idx, string k);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_rawget(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_rawgeti(IntPtr L, int idx, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_createtable(IntPtr L, int narr, int nrec);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr lua_newuserdata(IntPtr L, UIntPtr sz);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_setfield(IntPtr L, int idx, string k);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_rawset(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_rawseti(IntPtr L, int idx, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int lua_setmetatable(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int errfunc, int ctx, IntPtr k);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int lua_gc(IntPtr L, int what, int data);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void lua_insert(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int lua_rawequal(IntPtr L, int idx1, int idx2);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int lua_getmetatable(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int lua_next(IntPtr L, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int luaL_newmetatable(IntPtr L, string tname);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void luaL_where(IntPtr L, int lvl);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int luaL_ref(IntPtr L, int t);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern void luaL_unref(IntPtr L, int t, int r);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)] static extern int luaL_loadbufferx(IntPtr L, byte[] buff, UIntPtr sz, string name, string mode);

        // Native pointers handed to Lua must outlive the state: every trampoline stays referenced here.
        static readonly Dictionary<LuaNativeFunction, IntPtr> trampolines = new Dictionary<LuaNativeFunction, IntPtr>();
        static readonly List<CFunction> keepAlive = new List<CFunction>();

        public static LuaState LuaLNewState()
        {
            return new LuaState(luaL_newstate());
        }

        public static void LuaLOpenLibs(LuaState L) { luaL_openlibs(L.Handle); }

        public static void LuaClose(LuaState L) { lua_close(L.Handle); }

        /// <summary>
        /// Unlike NLua, which hands panicf to lua_atpanic as it is, this stub wraps it: an
        /// exception thrown by panicf is caught, its message goes to standard error, and the
        /// wrapper returns 0.
        /// </summary>
        public static void LuaAtPanic(LuaState L, LuaNativeFunction panicf)
        {
            // A panic ends the process once the function returns: it can only report the message.
            CFunction f = p =>
            {
                try { panicf(new LuaState(p)); }
                catch (Exception e) { Console.Error.WriteLine(e.Message); }
                return 0;
            };
            keepAlive.Add(f);
            lua_atpanic(L.Handle, f);
        }

        public static int LuaGetTop(LuaState L) { return lua_gettop(L.Handle); }
        public static void LuaSetTop(LuaState L, int idx) { lua_settop(L.Handle, idx); }
        public static void LuaPop(LuaState L, int n) { lua_settop(L.Handle, -n - 1); }
        public static void LuaPushValue(LuaState L, int idx) { lua_pushvalue(L.Handle, idx); }
        public static void LuaRemove(LuaState L, int idx) { lua_remove(L.Handle, idx); }
        public static LuaTypes LuaType(LuaState L, int idx) { return (LuaTypes)lua_type(L.Handle, idx); }
        public static bool LuaIsNil(LuaState L, int idx) { return lua_type(L.Handle, idx) == (int)LuaTypes.Nil; }
        public static double LuaToNumber(LuaState L, int idx) { return lua_tonumberx(L.Handle, idx, IntPtr.Zero); }
        public static bool LuaToBoolean(LuaState L, int idx) { return lua_toboolean(L.Handle, idx) != 0; }

        public static string LuaToString(LuaState L, int idx)
        {
            UIntPtr len;
            IntPtr p = lua_tolstring(L.Handle, idx, out len);
            if (p == IntPtr.Zero)
                return null;
            byte[] buf = new byte[(int)len];
            Marshal.Copy(p, buf, 0, buf.Length);
            return Encoding.UTF8.GetString(buf);
        }

        public static void LuaPushNil(LuaState L) { lua_pushnil(L.Handle); }
        public static void LuaPushNumber(LuaState L, double n) { lua_pushnumber(L.Handle, n); }
        public static void LuaPushBoolean(LuaState L, bool b) { lua_pushboolean(L.Handle, b ? 1 : 0); }

        public static void LuaPushString(LuaState L, string s)
        {
            if (s == null)
            {
                lua_pushnil(L.Handle);
                return;
            }
            byte[] b = Encoding.UTF8.GetBytes(s);
            lua_pushlstring(L.Handle, b, (UIntPtr)b.Length);
        }

        // Run once per state: returns the function a trampoline calls (protected) with the message of
        // an error, and the protected table operations. That function sets a return hook, which raises
        // the message as a Lua error once the C function returns, from Lua's side.
        const string HelperChunk = @"
local sethook, gethook, getinfo, error = debug.sethook, debug.gethook, debug.getinfo, error
local target, message, old
local function hook()
    if getinfo(2, 'f').func ~= target then return end
    local m = message
    target, message = nil, nil
    sethook(old[1], old[2], old[3])
    error(m, 0)
end
return function(m)
    target, message, old = getinfo(2, 'f').func, m, { gethook() }
    sethook(hook, 'r')
end,
{ get = function(t, k) return t[k] end, set = function(t, k, v) t[k] = v end,
  eq = function(a, b) return a == b end }";
        const string RaiseKey = "NLua.raise";
        const string OpsKey = "NLua.ops";

        // Pushes the registry value under key, loading the helper chunk the first time.
        static void PushHelper(IntPtr h, string key)
        {
            lua_getfield(h, LuaIndexes.Registry, key);
            if (lua_type(h, -1) != (int)LuaTypes.Nil)
                return;
            lua_settop(h, -2);
            byte[] chunk = Encoding.UTF8.GetBytes(HelperChunk);
            luaL_loadbufferx(h, chunk, (UIntPtr)chunk.Length, "NLua", null);
            lua_pcallk(h, 0, 2, 0, 0, IntPtr.Zero);
            lua_setfield(h, LuaIndexes.Registry, OpsKey);
            lua_setfield(h, LuaIndexes.Registry, RaiseKey);
            lua_getfield(h, LuaIndexes.Registry, key);
        }

        public static void LuaPushStdCallCFunction(LuaState L, LuaNativeFunction function)
        {
            IntPtr fn;
            if (!trampolines.TryGetValue(function, out fn))
            {
                CFunction f = p => Trampoline(function, p);
                keepAlive.Add(f);
                fn = Marshal.GetFunctionPointerForDelegate(f);
                trampolines[function] = fn;
                // Loaded now, before any script can change the debug library.
                PushHelper(L.Handle, RaiseKey);
                lua_settop(L.Handle, -2);
            }
            lua_pushcclosure(L.Handle, fn, 0);
        }

        static int Trampoline(LuaNativeFunction function, IntPtr p)
        {
            string message;
            try
            {
                return function(new LuaState(p));
            }
            catch (LuaException e)
            {
                message = e.Message;
            }
            catch (Exception e)
            {
                message = e.GetType().Name + ": " + e.Message;
            }
            // Never raised here: the hook raises it once this function has returned.
            luaL_where(p, 1);
            message = LuaToString(new LuaState(p), -1) + message;
            PushHelper(p, RaiseKey);
            LuaPushString(new LuaState(p), message);
            lua_pcallk(p, 1, 0, 0, 0, IntPtr.Zero);
            return 0;
        }

        // Calls the helper operation name with the nargs values on top, leaving nresults; an error
        // becomes a LuaException.
        static void ProtectedOp(IntPtr h, string name, int nargs, int nresults)
        {
            PushHelper(h, OpsKey);
            lua_getfield(h, -1, name);
            lua_remove(h, -2);
            lua_insert(h, -nargs - 1);
            if (lua_pcallk(h, nargs, nresults, 0, 0, IntPtr.Zero) != 0)
            {
                string message = LuaToString(new LuaState(h), -1);
                lua_settop(h, -2);
                throw new LuaException(message);
            }
        }

        static int AbsIndex(IntPtr h, int idx)
        {
            return idx > 0 || idx <= LuaIndexes.Registry ? idx : lua_gettop(h) + idx + 1;
        }

        // A table with no metatable is read and written raw: no metamethod can run.
        static bool IsPlainTable(IntPtr h, int idx)
        {
            if (lua_type(h, idx) != (int)LuaTypes.Table)
                return false;
            if (lua_getmetatable(h, idx) == 0)
                return true;
            lua_settop(h, -2);
            return false;
        }

        /// <summary>
        /// In NLua this calls luaL_error, whose Lua error unwinds at once by longjmp and runs no
        /// managed code on the way. Here a C# exception unwinds instead, so any catch or finally
        /// between this call and the trampoline runs. A catch (Exception) in the calling C function
        /// will take the error, and then no Lua error is raised.
        /// </summary>
        public static void LuaLError(LuaState L, string message)
        {
            throw new LuaException(message);
        }

        public static void LuaGetGlobal(LuaState L, string name)
        {
            lua_rawgeti(L.Handle, LuaIndexes.Registry, LUA_RIDX_GLOBALS);
            LuaGetField(L, -1, name);
            lua_remove(L.Handle, -2);
        }

        public static void LuaSetGlobal(LuaState L, string name)
        {
            lua_rawgeti(L.Handle, LuaIndexes.Registry, LUA_RIDX_GLOBALS);
            LuaPushString(L, name);
            lua_pushvalue(L.Handle, -3);
            LuaSetTable(L, -3);
            lua_settop(L.Handle, -3);
        }

        /// <summary>
        /// Pops the top value into the dotted global path, creating the missing tables with rawget and
        /// rawset, since the intermediate tables can be class tables that refuse __newindex.
        /// </summary>
        public static void LuaSetGlobalByPath(LuaState L, string path)
        {
            IntPtr h = L.Handle;
            string[] parts = path.Split('.');
            lua_rawgeti(h, LuaIndexes.Registry, LUA_RIDX_GLOBALS);
            for (int i = 0; i < parts.Length - 1; i++)
            {
                LuaPushString(L, parts[i]);
                lua_rawget(h, -2);
                if (lua_type(h, -1) != (int)LuaTypes.Table)
                {
                    lua_settop(h, -2);
                    lua_createtable(h, 0, 0);
                    LuaPushString(L, parts[i]);
                    lua_pushvalue(h, -2);
                    lua_rawset(h, -4);
                }
                lua_remove(h, -2);
            }
            // stack: value, table
            LuaPushString(L, parts[parts.Length - 1]);
            lua_pushvalue(h, -3);
            lua_rawset(h, -3);
            lua_settop(h, -3);
        }

        public static void LuaGetField(LuaState L, int idx, string key)
        {
            idx = AbsIndex(L.Handle, idx);
            LuaPushString(L, key);
            LuaGetTable(L, idx);
        }

        public static void LuaGetTable(LuaState L, int idx)
        {
            IntPtr h = L.Handle;
            idx = AbsIndex(h, idx);
            // lua_gettable consults __index only when the raw value is nil. The raw read therefore
            // comes first, and the protected get runs only for a nil result in a table with a
            // metatable, or for a value that is not a table. An indexing error then arrives as a
            // LuaException rather than a Lua error.
            if (lua_type(h, idx) == (int)LuaTypes.Table)
            {
                lua_pushvalue(h, -1);
                lua_rawget(h, idx);
                if (lua_type(h, -1) != (int)LuaTypes.Nil || IsPlainTable(h, idx))
                {
                    lua_remove(h, -2);
                    return;
                }
                lua_settop(h, -2);
            }
            lua_pushvalue(h, idx);
            lua_insert(h, -2);
            ProtectedOp(h, "get", 2, 1);
        }

        public static void LuaSetTable(LuaState L, int idx)
        {
            IntPtr h = L.Handle;
            idx = AbsIndex(h, idx);
            LuaTypes key = (LuaTypes)lua_type(h, -2);
            // lua_settable raises a Lua error for a nil or NaN key, and lua_rawset raises the same
            // error outside any pcall. Such keys therefore skip the raw path and reach the
            // protected set, so here they end as a LuaException.
            if (key != LuaTypes.Nil && !(key == LuaTypes.Number && double.IsNaN(lua_tonumberx(h, -2, IntPtr.Zero)))
                && IsPlainTable(h, idx))
            {
                lua_rawset(h, idx);
                return;
            }
            lua_pushvalue(h, idx);
            lua_insert(h, -3);
            ProtectedOp(h, "set", 3, 0);
        }
        public static void LuaRawGet(LuaState L, int idx) { lua_rawget(L.Handle, idx); }
        public static void LuaRawSet(LuaState L, int idx) { lua_rawset(L.Handle, idx); }
        public static void LuaRawGetI(LuaState L, int idx, int n) { lua_rawgeti(L.Handle, idx, n); }
        public static void LuaRawSetI(LuaState L, int idx, int n) { lua_rawseti(L.Handle, idx, n); }
        public static void LuaNewTable(LuaState L) { lua_createtable(L.Handle, 0, 0); }
        public static void LuaCreateTable(LuaState L, int narr, int nrec) { lua_createtable(L.Handle, narr, nrec); }
        public static void LuaSetMetatable(LuaState L, int idx) { lua_setmetatable(L.Handle, idx); }
        public static int LuaLNewMetatable(LuaState L, string name) { return luaL_newmetatable(L.Handle, name); }
        public static void LuaLGetMetatable(LuaState L, string name) { lua_getfield(L.Handle, LuaIndexes.Registry, name); }

        public static int LuaRef(LuaState L, int lockRef)
        {
            if (lockRef != 0)
                return luaL_ref(L.Handle, LuaIndexes.Registry);
            return 0;
        }

        public static void LuaGetRef(LuaState L, int reference) { lua_rawgeti(L.Handle, LuaIndexes.Registry, reference); }
        public static void LuaUnref(LuaState L, int reference) { luaL_unref(L.Handle, LuaIndexes.Registry, reference); }

        public static int LuaPCall(LuaState L, int nargs, int nresults, int errfunc)
        {
            return lua_pcallk(L.Handle, nargs, nresults, errfunc, 0, IntPtr.Zero);
        }

        public static int LuaLLoadBuffer(LuaState L, string chunk, string name)
        {
            return LuaLLoadBuffer(L, Encoding.UTF8.GetBytes(chunk), name);
        }

        public static int LuaLLoadBuffer(LuaState L, byte[] chunk, string name)
        {
            return luaL_loadbufferx(L.Handle, chunk, (UIntPtr)chunk.Length, name, null);
        }

        public static int LuaLDoString(LuaState L, string chunk)
        {
            int status = LuaLLoadBuffer(L, chunk, chunk);
            if (status != 0)
                return status;
            return LuaPCall(L, 0, -1, 0);
        }

        public static int LuaGC(LuaState L, GCOptions what, int data) { return lua_gc(L.Handle, (int)what, data); }
        // lua_next cannot raise here: the keys it is given come from the traversal itself.
        public static int LuaNext(LuaState L, int idx) { return lua_next(L.Handle, idx); }

        public static int LuaEqual(LuaState L, int idx1, int idx2)
        {
            IntPtr h = L.Handle;
            int type = lua_type(h, idx1);
            if (lua_rawequal(h, idx1, idx2) != 0)
                return 1;
            if (type != lua_type(h, idx2) || (type != (int)LuaTypes.Table && type != (int)LuaTypes.UserData))
                return 0;
            idx1 = AbsIndex(h, idx1);
            idx2 = AbsIndex(h, idx2);
            lua_pushvalue(h, idx1);
            lua_pushvalue(h, idx2);
            ProtectedOp(h, "eq", 2, 1);
            int result = lua_toboolean(h, -1);
            lua_settop(h, -2);
            return result;
        }

        /// <summary>
        /// Pushes a new full userdata holding the object id, with no metatable.
        /// </summary>
        public static void LuaNetNewUData(LuaState L, int id)
        {
            IntPtr p = lua_newuserdata(L.Handle, (UIntPtr)4);
            Marshal.WriteInt32(p, id);
        }

        /// <summary>
        /// The object id inside a userdata made by LuaNetNewUData, or -1 for any other value.
        /// </summary>
        public static int LuaNetRawNetObj(LuaState L, int idx)
        {
            if (lua_type(L.Handle, idx) != (int)LuaTypes.UserData || (int)lua_rawlen(L.Handle, idx) != 4)
                return -1;
            return Marshal.ReadInt32(lua_touserdata(L.Handle, idx));
        }

        /// <summary>
        /// No Lua table here wraps a C# object: objects always travel as userdata.
        /// </summary>
        public static bool LuaIsUserTable(LuaState L, int idx, out int udata)
        {
            udata = -1;
            return false;
        }
    }
}
