// Stand-in for NLua's LuaException, its NLua.Extensions namespace (imported, no member used) and the
// bare [MonoPInvokeCallback] that src/NorneLix/LuaManager.cs reaches through `using NLua.Method`.
using System;

namespace NLua.Exceptions
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }
}

namespace NLua.Extensions
{
    static class ExtensionsNamespace
    {
    }
}

namespace NLua.Method
{
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}
