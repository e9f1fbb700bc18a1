// Stand-in for Unity's AOT.MonoPInvokeCallbackAttribute (marks the native callbacks for IL2CPP/AOT);
// .NET needs no mark, so it only carries the delegate type.
using System;

namespace AOT
{
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}
