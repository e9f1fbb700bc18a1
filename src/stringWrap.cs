/*
 * Exposes System.String to Lua scripts as a library named System.String: a table of wrapper
 * callbacks plus the read-only Empty and Length fields. Each callback reads its arguments from the
 * Lua stack through the shared NorneLix.Lua.Inst translator. It picks a .NET overload by argument
 * count and, where one count has several overloads, by CheckTypes tests tried in source order. It
 * then calls the managed string member, pushes the result and returns how many values it pushed.
 * Instance wrappers take the receiver at stack index 1, so script arguments start at index 2.
 * Static ones such as Compare, Format, Concat and Join start at index 1.
 */
using System;
using NorneLix;
using KeraLua;


/// <summary>
/// Holds only static callbacks and one cached Type, so nothing needs constructing. Regist is the
/// single point that hands the callbacks to the Lua side, and a callback is reachable from script
/// only through the tables it builds.
/// </summary>
public class stringWrap
{
    /// <summary>
    /// Cached typeof(string), handed back unchanged by GetClassType so scripts can reach the
    /// reflected System.Type of string.
    /// </summary>
    private static Type classType = typeof(string);

    /// <summary>
    /// Builds the name-to-callback tables and passes them to RegistLib under System.String, naming
    /// object as the parent type. A wrapper written below is visible to scripts only if its name is
    /// also listed in the methods array, so adding a method takes both steps.
    /// </summary>
    public static void Regist(NorneLix.Lua lua)
    {

        // Entry names are what scripts call and need not match the C# method name. New maps to
        // _Createstring, while __tostring and __eq are Lua metamethod names bound to LuaToString
        // and Lua_Eq. Those two therefore run when Lua converts a wrapped value to text or
        // compares wrapped values with ==.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("New", _Createstring),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("Clone", Clone),
            new LuaMethod("GetTypeCode", GetTypeCode),
            new LuaMethod("CopyTo", CopyTo),
            new LuaMethod("ToCharArray", ToCharArray),
            new LuaMethod("Split", Split),
            new LuaMethod("Substring", Substring),
            new LuaMethod("Trim", Trim),
            new LuaMethod("TrimStart", TrimStart),
            new LuaMethod("TrimEnd", TrimEnd),
            new LuaMethod("Compare", Compare),
            new LuaMethod("CompareTo", CompareTo),
            new LuaMethod("CompareOrdinal", CompareOrdinal),
            new LuaMethod("EndsWith", EndsWith),
            new LuaMethod("IndexOfAny", IndexOfAny),
            new LuaMethod("IndexOf", IndexOf),
            new LuaMethod("LastIndexOf", LastIndexOf),
            new LuaMethod("LastIndexOfAny", LastIndexOfAny),
            new LuaMethod("Contains", Contains),
            new LuaMethod("IsNullOrEmpty", IsNullOrEmpty),
            new LuaMethod("Normalize", Normalize),
            new LuaMethod("IsNormalized", IsNormalized),
            new LuaMethod("Remove", Remove),
            new LuaMethod("PadLeft", PadLeft),
            new LuaMethod("PadRight", PadRight),
            new LuaMethod("StartsWith", StartsWith),
            new LuaMethod("Replace", Replace),
            new LuaMethod("ToLower", ToLower),
            new LuaMethod("ToLowerInvariant", ToLowerInvariant),
            new LuaMethod("ToUpper", ToUpper),
            new LuaMethod("ToUpperInvariant", ToUpperInvariant),
            new LuaMethod("ToString", ToString),
            new LuaMethod("Format", Format),
            new LuaMethod("Copy", Copy),
            new LuaMethod("Concat", Concat),
            new LuaMethod("Insert", Insert),
            new LuaMethod("Intern", Intern),
            new LuaMethod("IsInterned", IsInterned),
            new LuaMethod("Join", Join),
            new LuaMethod("GetEnumerator", GetEnumerator),
            new LuaMethod("GetHashCode", GetHashCode),
            new LuaMethod("Equals", Equals),
            new LuaMethod("__tostring", LuaToString),
            new LuaMethod("__eq", Lua_Eq)
        };

        // Each field pairs a getter callback with a null setter, so Empty and Length get no write
        // path. Length reads its receiver from stack index 1, just as the instance method wrappers
        // do.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("Empty", get_Empty, null),
            new LuaField("Length", get_Length, null),
        };

        // The typeof(string) passed here ties the library to the managed type, and typeof(object)
        // names the parent type whose members the library builds on. Registration has to run
        // before any script refers to System.String.
        lua.RegistLib("System.String", typeof(string), methods, fields, typeof(object));
    }

    /// <summary>
    /// Backs String.New. Only a Lua string at index 1 is accepted; it is converted to a managed
    /// string and pushed straight back, so New("abc") yields "abc". Any values after index 1 are
    /// never inspected and are therefore ignored.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int _Createstring(LuaState L)
    {
        // Every callback works through the shared NorneLix.Lua.Inst and its Translator rather than
        // through L itself. Argument reads and pushes therefore assume that Inst's state is the
        // one this call is running on.
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        // LuaType reports the raw Lua type, so a number such as 5 is turned away here even though
        // Lua could coerce it to a string. Such a number falls through to the error below.
        NLua.LuaTypes LuaType = NLua.LuaLib.LuaType(L, 1);
        if (LuaType == NLua.LuaTypes.String)
        {
            string arg0 = NLua.LuaLib.LuaToString(L, 1);
            luaState.Translator.Push(arg0);
            return 1;
        }
        // LuaLError raises a Lua error carrying this message. The return 0 after it reports no
        // results should control ever come back; every error branch in this class follows the same
        // pattern.
        NLua.LuaLib.LuaLError(L, "invalid arguments to method: String.New");
        return 0;
    }

    /// <summary>
    /// Ignores all arguments and pushes the cached classType. It answers the same whether it is
    /// called on the library table or on a string value.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetClassType(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        luaState.Translator.Push(classType);
        return 1;
    }


    /// <summary>
    /// Getter for the Empty field. It reads nothing from the stack and always pushes the empty
    /// managed string.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Empty(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        luaState.Translator.Push(string.Empty);
        return 1;
    }


    /// <summary>
    /// Getter for Length. The receiver at index 1 must come out of ToAny as a string; otherwise the
    /// nil(c#) Lua error is raised rather than a managed exception. The count is in UTF-16 code
    /// units of the managed string, which can differ from Lua's # byte count for non-ASCII text,
    /// while "abc" gives 3 either way.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int get_Length(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        string o = luaState.Translator.ToAny(1) as string;
        if (o == null)
        {
            NLua.LuaLib.LuaLError(L, "attempt to index Length on a nil(c#) value");
            return 0;
        }
        luaState.Translator.Push(o.Length);
        return 1;
    }

    /// <summary>
    /// Backs the __tostring metamethod. A non-null object at index 1 is rendered with its own
    /// ToString, which for a string is the text itself. When ToObject yields null, the fixed text
    /// Table: System.String is pushed instead, so this callback always hands tostring a string.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int LuaToString(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        object o = luaState.Translator.ToObject(1);
        if (o != null)
        {
            luaState.Translator.Push(o.ToString());
        }
        else
        {
            luaState.Translator.Push("Table: System.String");
        }
        return 1;
    }

    /// <summary>
    /// String.Clone returns the same instance, so the script gets back the value it passed. Because
    /// Clone's result is typed object, it leaves through PushVarObject rather than the typed Push
    /// used elsewhere.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Clone(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        // CheckArgsCount fixes the arity at one value, the receiver. Other single-form wrappers
        // such as Contains and Insert use it the same way with their own counts instead of
        // branching on LuaGetTop.
        luaState.CheckArgsCount(1);
        // The receiver is read with ToAny, so a Lua string and a string userdata both serve. A nil
        // receiver gives null, and the instance call that follows would then throw a managed
        // exception instead of raising a script error; the same applies to every wrapper that
        // calls a method on some.
        System.String some = luaState.Translator.ToAny(1) as string;
        object o = some.Clone();
        luaState.Translator.PushVarObject(o);
        return 1;

    }

    /// <summary>
    /// For any string receiver the managed result is TypeCode.String. That enum value is what gets
    /// pushed.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetTypeCode(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        luaState.CheckArgsCount(1);
        System.String some = luaState.Translator.ToAny(1) as string;
        TypeCode o = some.GetTypeCode();
        luaState.Translator.Push(o);
        return 1;

    }

    /// <summary>
    /// Mirrors string.CopyTo(sourceIndex, destination, destinationIndex, count), with all four
    /// arguments required. The destination is the char array that ToArray builds from index 3, and
    /// nothing is pushed, so the call returns no values to the script. With "hello" as receiver and
    /// arguments 1, arr, 0, 3, the characters e, l, l land in positions 0 to 2 of that managed
    /// array.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int CopyTo(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        luaState.CheckArgsCount(5);
        string some = luaState.Translator.ToAny(1) as string;
        // Lua numbers arrive as doubles, and the (Int32) cast truncates toward zero, so 2.7
        // becomes 2 and -2.7 becomes -2. The same holds for every index, count and enum value cast
        // from a number in this class.
        Int32 arg0 = (Int32)luaState.Translator.ToNumber(2);
        char[] arg1 = luaState.Translator.ToArray<char>(3);
        Int32 arg2 = (Int32)luaState.Translator.ToNumber(4);
        Int32 arg3 = (Int32)luaState.Translator.ToNumber(5);
        some.CopyTo(arg0, arg1, arg2, arg3);
        return 0;

    }

    /// <summary>
    /// With only the receiver, all characters are returned. With three values, index 2 is the
    /// zero-based start and index 3 the length, so "hello":ToCharArray(1, 3) gives e, l, l. Two or
    /// four values reach the error branch.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ToCharArray(LuaState L)
    {
        // LuaGetTop counts every value on the stack, receiver included. So s:ToCharArray() arrives
        // with count 1 and s:ToCharArray(1, 3) with count 3.
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;

        if (count == 1)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char[] o = some.ToCharArray();
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            Int32 arg0 = (Int32)luaState.Translator.ToNumber(2);
            Int32 arg1 = (Int32)luaState.Translator.ToNumber(3);
            char[] o = some.ToCharArray(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.ToCharArray");
            return 0;
        }
    }

    /// <summary>
    /// Branches are tried strictly in order, and the first whose CheckTypes accepts the stack wins.
    /// If one Lua value could pass the check for two parameter types, the earlier overload takes
    /// the call, so placement matters when a branch is added or moved.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Split(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;

        // This first branch needs exactly a receiver, a char array and a StringSplitOptions. The
        // char-array-with-Int32 branch below runs only if this check turns the stack down.
        if (count == 3 && luaState.Translator.CheckTypes(1, typeof(string), typeof(char[]), typeof(System.StringSplitOptions)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char[] arg0 = luaState.Translator.ToArray<char>(2);
            // StringSplitOptions arrives as a number: 0 is None and 1 is RemoveEmptyEntries.
            // Splitting "a,,b" on ',' with 1 gives {"a","b"}, and with 0 gives {"a","","b"}.
            StringSplitOptions arg1 = (StringSplitOptions)(int)luaState.Translator.ToNumber(3);
            string[] o = some.Split(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3 && luaState.Translator.CheckTypes(1, typeof(string), typeof(char[]), typeof(Int32)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char[] arg0 = luaState.Translator.ToArray<char>(2);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 3);
            // The Int32 caps how many pieces come back, with the last piece keeping the rest of
            // the text. Splitting "a,b,c" on ',' with 2 gives {"a","b,c"}.
            string[] o = some.Split(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string[]), typeof(System.StringSplitOptions)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            // String separators match whole substrings rather than single characters. Splitting
            // "a--b" on {"--"} gives {"a","b"}.
            string[] arg0 = luaState.Translator.ToArray<System.String>(2);
            StringSplitOptions arg1 = (StringSplitOptions)(int)luaState.Translator.ToNumber(3);
            string[] o = some.Split(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string[]), typeof(Int32), typeof(System.StringSplitOptions)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string[] arg0 = luaState.Translator.ToArray<System.String>(2);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 3);
            StringSplitOptions arg2 = (StringSplitOptions)(int)luaState.Translator.ToNumber(4);
            string[] o = some.Split(arg0, arg1, arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4 && luaState.Translator.CheckTypes(1, typeof(string), typeof(char[]), typeof(Int32), typeof(System.StringSplitOptions)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char[] arg0 = luaState.Translator.ToArray<char>(2);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 3);
            StringSplitOptions arg2 = (StringSplitOptions)(int)luaState.Translator.ToNumber(4);
            string[] o = some.Split(arg0, arg1, arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (luaState.Translator.CheckParamsType(typeof(char), 2, count - 1))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            // This is the fallback when CheckParamsType accepts the values from index 2 onward as
            // char. The separator array is then built by ToArray<char> reading index 2.
            char[] arg0 = luaState.Translator.ToArray<char>(2);
            string[] o = some.Split(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.Split");
            return 0;
        }
    }

    /// <summary>
    /// Indices are zero-based .NET positions, not Lua's one-based ones. "hello":Substring(1) gives
    /// "ello", and Substring(1, 3) gives "ell". A start or length that runs past the end makes the
    /// managed call throw ArgumentOutOfRangeException, where Lua's string.sub would clamp instead.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Substring(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;

        if (count == 2)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            // A start equal to the length is allowed and yields the empty string, so
            // "abc":Substring(3) is "".
            Int32 arg0 = (Int32)luaState.Translator.ToNumber(2);
            string o = some.Substring(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            Int32 arg0 = (Int32)luaState.Translator.ToNumber(2);
            Int32 arg1 = (Int32)luaState.Translator.ToNumber(3);
            string o = some.Substring(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.Substring");
            return 0;
        }
    }



    /// <summary>
    /// With no extra arguments, Trim strips leading and trailing white space. Otherwise the values
    /// from index 2 are vetted as chars and read as one char array, and only those characters are
    /// stripped from both ends, so "xxhixx" trimmed of 'x' gives "hi".
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Trim(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;

        if (count == 1)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string o = some.Trim();
            luaState.Translator.Push(o);
            return 1;
        }
        else if (luaState.Translator.CheckParamsType(typeof(char), 2, count - 1))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char[] arg0 = luaState.Translator.ToArray<char>(2);
            string o = some.Trim(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.Trim");
            return 0;
        }
    }

    /// <summary>
    /// Has no count dispatch: index 2 is always read as the char array to strip from the start. For
    /// example, "007" with {'0'} gives "7".
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int TrimStart(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        int count = NLua.LuaLib.LuaGetTop(L);
        System.String some = luaState.Translator.ToAny(1) as string;
        char[] arg0 = luaState.Translator.ToArray<char>(2);
        string o = some.TrimStart(arg0);
        luaState.Translator.Push(o);
        return 1;

    }

    /// <summary>
    /// Same shape as TrimStart, but characters are stripped from the end. "1.500" with {'0'} gives
    /// "1.5".
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int TrimEnd(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        int count = NLua.LuaLib.LuaGetTop(L);

        System.String some = luaState.Translator.ToAny(1) as string;
        char[] arg0 = luaState.Translator.ToArray<char>(2);
        string o = some.TrimEnd(arg0);
        luaState.Translator.Push(o);
        return 1;

    }


    /// <summary>
    /// Static, so both strings start at index 1. Two arguments skip any type check and use the
    /// culture-sensitive two-string overload. The five-argument form, also unchecked, compares
    /// length characters from indexA of the first string with those from indexB of the second.
    /// Results follow String.Compare: negative, zero or positive, and not necessarily -1 or 1.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Compare(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        if (count == 2)
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            string arg1 = (string)luaState.Translator.GetString(2);
            // With two strings, null sorts before any string, the empty one included, and two
            // nulls compare as 0.
            Int32 o = String.Compare(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string), typeof(System.StringComparison)))
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            string arg1 = (string)luaState.Translator.GetString(2);
            // StringComparison arrives as a number; for example, 4 is Ordinal and 5 is
            // OrdinalIgnoreCase. With 5, Compare("abc", "ABC", 5) gives 0. The StringComparison
            // form is tested before the bool form.
            StringComparison arg2 = (StringComparison)(int)luaState.Translator.ToNumber(3);
            Int32 o = String.Compare(arg0, arg1, arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string), typeof(bool)))
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            string arg1 = (string)luaState.Translator.GetString(2);
            // LuaToBoolean follows Lua truth, so only nil and false count as false. Any other
            // value here asks for a case-insensitive comparison.
            bool arg2 = NLua.LuaLib.LuaToBoolean(L, 3);
            Int32 o = String.Compare(arg0, arg1, arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string), typeof(System.Globalization.CultureInfo), typeof(System.Globalization.CompareOptions)))
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            string arg1 = (string)luaState.Translator.GetString(2);
            System.Globalization.CultureInfo arg2 = luaState.Translator.ToObject<System.Globalization.CultureInfo>(3);
            // CompareOptions is a flags enum read as a number, so 1 is IgnoreCase, 2
            // IgnoreNonSpace and 4 IgnoreSymbols. Values can be summed, so 3 ignores both case and
            // accents.
            System.Globalization.CompareOptions arg3 = (System.Globalization.CompareOptions)(int)luaState.Translator.ToNumber(4);
            Int32 o = String.Compare(arg0, arg1, arg2, arg3);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string), typeof(bool), typeof(System.Globalization.CultureInfo)))
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            string arg1 = (string)luaState.Translator.GetString(2);
            bool arg2 = NLua.LuaLib.LuaToBoolean(L, 3);
            System.Globalization.CultureInfo arg3 = luaState.Translator.ToObject<System.Globalization.CultureInfo>(4);
            Int32 o = String.Compare(arg0, arg1, arg2, arg3);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 5)
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            Int32 arg1 = (Int32)luaState.Translator.ToNumber(2);
            string arg2 = (string)luaState.Translator.GetString(3);
            Int32 arg3 = (Int32)luaState.Translator.ToNumber(4);
            Int32 arg4 = (Int32)luaState.Translator.ToNumber(5);
            // Example: Compare("xabc", 1, "abc", 0, 3) compares "abc" with "abc" and gives 0.
            Int32 o = String.Compare(arg0, arg1, arg2, arg3, arg4);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 6 && luaState.Translator.CheckTypes(1, typeof(string), typeof(Int32), typeof(string), typeof(Int32), typeof(Int32), typeof(System.StringComparison)))
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 2);
            string arg2 = (string)luaState.Translator.GetString(3);
            Int32 arg3 = (Int32)NLua.LuaLib.LuaToNumber(L, 4);
            Int32 arg4 = (Int32)NLua.LuaLib.LuaToNumber(L, 5);
            StringComparison arg5 = (StringComparison)(int)luaState.Translator.ToNumber(6);
            // From six arguments on, positions 2, 4 and 5 hold the two start indexes and the
            // length, and the trailing one or two values choose the comparison rule. Within each
            // count, the StringComparison or CultureInfo form is tested before the bool form.
            Int32 o = String.Compare(arg0, arg1, arg2, arg3, arg4, arg5);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 6 && luaState.Translator.CheckTypes(1, typeof(string), typeof(Int32), typeof(string), typeof(Int32), typeof(Int32), typeof(bool)))
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 2);
            string arg2 = (string)luaState.Translator.GetString(3);
            Int32 arg3 = (Int32)NLua.LuaLib.LuaToNumber(L, 4);
            Int32 arg4 = (Int32)NLua.LuaLib.LuaToNumber(L, 5);
            bool arg5 = NLua.LuaLib.LuaToBoolean(L, 6);
            Int32 o = String.Compare(arg0, arg1, arg2, arg3, arg4, arg5);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 7 && luaState.Translator.CheckTypes(1, typeof(string), typeof(Int32), typeof(string), typeof(Int32), typeof(Int32), typeof(System.Globalization.CultureInfo), typeof(System.Globalization.CompareOptions)))
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 2);
            string arg2 = (string)luaState.Translator.GetString(3);
            Int32 arg3 = (Int32)NLua.LuaLib.LuaToNumber(L, 4);
            Int32 arg4 = (Int32)NLua.LuaLib.LuaToNumber(L, 5);
            System.Globalization.CultureInfo arg5 = luaState.Translator.ToObject<System.Globalization.CultureInfo>(6);
            System.Globalization.CompareOptions arg6 = (System.Globalization.CompareOptions)(int)luaState.Translator.ToNumber(7);
            Int32 o = String.Compare(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 7 && luaState.Translator.CheckTypes(1, typeof(string), typeof(Int32), typeof(string), typeof(Int32), typeof(Int32), typeof(bool), typeof(System.Globalization.CultureInfo)))
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 2);
            string arg2 = (string)luaState.Translator.GetString(3);
            Int32 arg3 = (Int32)NLua.LuaLib.LuaToNumber(L, 4);
            Int32 arg4 = (Int32)NLua.LuaLib.LuaToNumber(L, 5);
            bool arg5 = NLua.LuaLib.LuaToBoolean(L, 6);
            System.Globalization.CultureInfo arg6 = luaState.Translator.ToObject<System.Globalization.CultureInfo>(7);
            Int32 o = String.Compare(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.Compare");
            return 0;
        }
    }

    /// <summary>
    /// The string overload is tried before the object one. The object form hands the converted
    /// value to String.CompareTo(object), which gives a positive result for null and throws
    /// ArgumentException for a value that is not a string.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int CompareTo(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        if (count == 2 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            // Culture-sensitive, with the same sign as String.Compare(some, arg0).
            Int32 o = some.CompareTo(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 2 && luaState.Translator.CheckTypes(1, typeof(string), typeof(object)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            object arg0 = (object)luaState.Translator.ToAny(2);
            Int32 o = some.CompareTo(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.CompareTo");
            return 0;
        }
    }

    /// <summary>
    /// Compares UTF-16 code values with no culture rules. CompareOrdinal("a", "B") is positive
    /// because 'a' is 97 and 'B' is 66, whereas a culture compare would place "a" first. The
    /// five-argument form uses the same strA, indexA, strB, indexB, length layout as Compare.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int CompareOrdinal(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        if (count == 2)
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            string arg1 = (string)luaState.Translator.GetString(2);
            int o = String.CompareOrdinal(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 5)
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            Int32 arg1 = (Int32)luaState.Translator.ToNumber(2);
            string arg2 = (string)luaState.Translator.GetString(3);
            Int32 arg3 = (Int32)luaState.Translator.ToNumber(4);
            Int32 arg4 = (Int32)luaState.Translator.ToNumber(5);
            int o = String.CompareOrdinal(arg0, arg1, arg2, arg3, arg4);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.CompareOrdinal");
            return 0;
        }
    }

    /// <summary>
    /// Two values test a plain suffix, three add a numeric StringComparison, and four take an
    /// ignoreCase flag and a culture. Example: "File.TXT":EndsWith(".txt", 5) is true under
    /// OrdinalIgnoreCase.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int EndsWith(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;


        if (count == 2)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            bool o = some.EndsWith(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            StringComparison arg1 = (StringComparison)(int)luaState.Translator.ToNumber(3);
            bool o = some.EndsWith(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            Boolean arg1 = luaState.Translator.ToBoolean(3);
            // The culture is read untyped and cast only when passed on. That cast lets null
            // through and throws InvalidCastException for any other value that is not a
            // CultureInfo. StartsWith, ToLower and ToUpper read their culture the same way.
            object arg2 = (object)luaState.Translator.ToAny(4);
            bool o = some.EndsWith(arg0, arg1, (System.Globalization.CultureInfo)arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.EndsWith");
            return 0;
        }


    }

    /// <summary>
    /// Returns the zero-based position of the first character found from the set, or -1 when none
    /// occurs, so scripts must test for -1 rather than nil. Index 3 is the start and index 4 the
    /// number of characters examined. "hello":IndexOfAny({'l','o'}, 3, 2) looks only at "lo" and
    /// gives 3.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int IndexOfAny(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        if (count == 2)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char[] arg0 = luaState.Translator.ToArray<char>(2);
            Int32 o = some.IndexOfAny(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char[] arg0 = luaState.Translator.ToArray<char>(2);
            Int32 arg1 = (Int32)luaState.Translator.ToNumber(3);
            Int32 o = some.IndexOfAny(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char[] arg0 = luaState.Translator.ToArray<char>(2);
            Int32 arg1 = (Int32)luaState.Translator.ToNumber(3);
            Int32 arg2 = (Int32)luaState.Translator.ToNumber(4);
            Int32 o = some.IndexOfAny(arg0, arg1, arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.IndexOfAny");
            return 0;
        }
    }

    /// <summary>
    /// A char argument is a character code number, read by LuaToNumber and cast, so
    /// "banana":IndexOf(110) finds 'n' at 2. At count 2 the char test runs before the string test.
    /// At count 3 both start-index forms run before the StringComparison form, so a numeric third
    /// value reaches whichever overload CheckTypes accepts first.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int IndexOf(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        if (count == 2 && luaState.Translator.CheckTypes(1, typeof(string), typeof(char)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            // The char overload matches ordinally, while the string overloads without a
            // StringComparison use the current culture.
            char arg0 = (char)NLua.LuaLib.LuaToNumber(L, 2);
            Int32 o = some.IndexOf(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 2 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            Int32 o = some.IndexOf(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string), typeof(Int32)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 3);
            // The search starts at the given index: "banana":IndexOf("an", 2) skips the match at 1
            // and finds the one at 3.
            Int32 o = some.IndexOf(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3 && luaState.Translator.CheckTypes(1, typeof(string), typeof(char), typeof(Int32)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char arg0 = (char)NLua.LuaLib.LuaToNumber(L, 2);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 3);
            Int32 o = some.IndexOf(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string), typeof(System.StringComparison)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            StringComparison arg1 = (StringComparison)(int)luaState.Translator.ToNumber(3);
            Int32 o = some.IndexOf(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string), typeof(Int32), typeof(Int32)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 3);
            Int32 arg2 = (Int32)NLua.LuaLib.LuaToNumber(L, 4);
            Int32 o = some.IndexOf(arg0, arg1, arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string), typeof(Int32), typeof(System.StringComparison)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 3);
            StringComparison arg2 = (StringComparison)(int)luaState.Translator.ToNumber(4);
            Int32 o = some.IndexOf(arg0, arg1, arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4 && luaState.Translator.CheckTypes(1, typeof(string), typeof(char), typeof(Int32), typeof(Int32)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char arg0 = (char)NLua.LuaLib.LuaToNumber(L, 2);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 3);
            Int32 arg2 = (Int32)NLua.LuaLib.LuaToNumber(L, 4);
            Int32 o = some.IndexOf(arg0, arg1, arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 5)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            Int32 arg1 = (Int32)luaState.Translator.ToNumber(3);
            Int32 arg2 = (Int32)luaState.Translator.ToNumber(4);
            StringComparison arg3 = (StringComparison)(int)luaState.Translator.ToNumber(5);
            // The five-value form is not type-checked. It takes value, startIndex, count and a
            // numeric StringComparison, and searches count characters beginning at startIndex.
            Int32 o = some.IndexOf(arg0, arg1, arg2, arg3);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.IndexOf");
            return 0;
        }
    }

    /// <summary>
    /// Searches backward from the end, or from the start index when one is given, with any count
    /// running toward the front. "banana":LastIndexOf("a") gives 5, and LastIndexOf("a", 4) gives
    /// 3. Overload order and the -1 result work as in IndexOf.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int LastIndexOf(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        if (count == 2 && luaState.Translator.CheckTypes(1, typeof(string), typeof(char)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char arg0 = (char)NLua.LuaLib.LuaToNumber(L, 2);
            Int32 o = some.LastIndexOf(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 2 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            Int32 o = some.LastIndexOf(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string), typeof(Int32)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 3);
            Int32 o = some.LastIndexOf(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3 && luaState.Translator.CheckTypes(1, typeof(string), typeof(char), typeof(Int32)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char arg0 = (char)NLua.LuaLib.LuaToNumber(L, 2);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 3);
            Int32 o = some.LastIndexOf(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string), typeof(System.StringComparison)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            StringComparison arg1 = (StringComparison)(int)luaState.Translator.ToNumber(3);
            Int32 o = some.LastIndexOf(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string), typeof(Int32), typeof(Int32)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 3);
            Int32 arg2 = (Int32)NLua.LuaLib.LuaToNumber(L, 4);
            Int32 o = some.LastIndexOf(arg0, arg1, arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string), typeof(Int32), typeof(System.StringComparison)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 3);
            StringComparison arg2 = (StringComparison)(int)luaState.Translator.ToNumber(4);
            Int32 o = some.LastIndexOf(arg0, arg1, arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4 && luaState.Translator.CheckTypes(1, typeof(string), typeof(char), typeof(Int32), typeof(Int32)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char arg0 = (char)NLua.LuaLib.LuaToNumber(L, 2);
            Int32 arg1 = (Int32)NLua.LuaLib.LuaToNumber(L, 3);
            Int32 arg2 = (Int32)NLua.LuaLib.LuaToNumber(L, 4);
            Int32 o = some.LastIndexOf(arg0, arg1, arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 5)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            Int32 arg1 = (Int32)luaState.Translator.ToNumber(3);
            Int32 arg2 = (Int32)luaState.Translator.ToNumber(4);
            StringComparison arg3 = (StringComparison)(int)luaState.Translator.ToNumber(5);
            Int32 o = some.LastIndexOf(arg0, arg1, arg2, arg3);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.LastIndexOf");
            return 0;
        }
    }

    /// <summary>
    /// The backward search includes the start position itself. "hello":LastIndexOfAny({'l'}) gives
    /// 3, and with start 2 it gives 2.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int LastIndexOfAny(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;

        if (count == 2)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char[] arg0 = luaState.Translator.ToArray<char>(2);
            Int32 o = some.LastIndexOfAny(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char[] arg0 = luaState.Translator.ToArray<char>(2);
            Int32 arg1 = (Int32)luaState.Translator.ToNumber(3);
            Int32 o = some.LastIndexOfAny(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char[] arg0 = luaState.Translator.ToArray<char>(2);
            Int32 arg1 = (Int32)luaState.Translator.ToNumber(3);
            Int32 arg2 = (Int32)luaState.Translator.ToNumber(4);
            Int32 o = some.LastIndexOfAny(arg0, arg1, arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.LastIndexOfAny");
            return 0;
        }
    }

    /// <summary>
    /// Takes exactly the receiver and one substring. The match is ordinal and case-sensitive, so
    /// "Hello":Contains("hell") is false.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Contains(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        luaState.CheckArgsCount(2);
        System.String some = luaState.Translator.ToAny(1) as string;
        string arg0 = (string)luaState.Translator.GetString(2);
        bool o = some.Contains(arg0);
        luaState.Translator.Push(o);
        return 1;

    }

    /// <summary>
    /// Static: the single value at index 1 is read with GetString. The result is true for the empty
    /// string as well as for null.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int IsNullOrEmpty(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        luaState.CheckArgsCount(1);
        string arg0 = (string)luaState.Translator.GetString(1);
        bool o = String.IsNullOrEmpty(arg0);
        luaState.Translator.Push(o);
        return 1;
    }


    /// <summary>
    /// Without a form, the managed default FormC is used. A numeric second argument is cast to
    /// NormalizationForm, where 1 is FormC, 2 FormD, 5 FormKC and 6 FormKD.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Normalize(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;

        if (count == 1)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string o = some.Normalize();
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 2)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            // With 2 (FormD), a precomposed é comes back as e followed by a combining accent, so
            // the result is one UTF-16 unit longer.
            System.Text.NormalizationForm arg0 = (System.Text.NormalizationForm)(int)luaState.Translator.ToNumber(2);
            string o = some.Normalize(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.Normalize");
            return 0;
        }
    }


    /// <summary>
    /// Same argument layout as Normalize, but it answers whether the receiver is already in that
    /// form instead of converting it.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int IsNormalized(LuaState L)
    {

        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        if (count == 1)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            bool o = some.IsNormalized();
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 2)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            System.Text.NormalizationForm arg0 = (System.Text.NormalizationForm)(int)luaState.Translator.ToNumber(2);
            bool o = some.IsNormalized(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.IsNormalized");
            return 0;
        }

    }


    /// <summary>
    /// One index removes everything from that position to the end; two remove a count of
    /// characters. "hello":Remove(2) gives "he", and Remove(1, 3) gives "ho".
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Remove(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        if (count == 2)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            Int32 arg0 = (Int32)luaState.Translator.ToNumber(2);
            string o = some.Remove(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            Int32 arg0 = (Int32)luaState.Translator.ToNumber(2);
            Int32 arg1 = (Int32)luaState.Translator.ToNumber(3);
            string o = some.Remove(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.Remove");
            return 0;
        }
    }

    /// <summary>
    /// The width is the total length wanted, and the optional pad character comes in as a code
    /// number cast to char. "7":PadLeft(3, 48) gives "007", 48 being '0'. Without it, spaces are
    /// used, and a width at or below the current length returns the text unchanged.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int PadLeft(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;

        if (count == 2)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            Int32 arg0 = (Int32)luaState.Translator.ToNumber(2);
            string o = some.PadLeft(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            Int32 arg0 = (Int32)luaState.Translator.ToNumber(2);
            char arg1 = (char)luaState.Translator.ToNumber(3);
            string o = some.PadLeft(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.PadLeft");
            return 0;
        }
    }

    /// <summary>
    /// Same shape as PadLeft, but padding goes on the right: "ab":PadRight(4, 46) gives "ab..", 46
    /// being '.'.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int PadRight(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;

        if (count == 2)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            Int32 arg0 = (Int32)luaState.Translator.ToNumber(2);
            string o = some.PadRight(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            Int32 arg0 = (Int32)luaState.Translator.ToNumber(2);
            char arg1 = (char)luaState.Translator.ToNumber(3);
            string o = some.PadRight(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.PadRight");
            return 0;
        }

    }

    /// <summary>
    /// Same three shapes as EndsWith. "Hello":StartsWith("he") is false under the default
    /// culture-sensitive, case-sensitive rule, but true with 5 (OrdinalIgnoreCase) as the third
    /// value.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int StartsWith(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;

        if (count == 2)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            bool o = some.StartsWith(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            StringComparison arg1 = (StringComparison)(int)luaState.Translator.ToNumber(3);
            bool o = some.StartsWith(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            Boolean arg1 = luaState.Translator.ToBoolean(3);
            object arg2 = (object)luaState.Translator.ToAny(4);
            bool o = some.StartsWith(arg0, arg1, (System.Globalization.CultureInfo)arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.StartsWith");
            return 0;
        }
    }

    /// <summary>
    /// String replacement is tried before the char form, and every occurrence is replaced, not only
    /// the first.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Replace(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        if (count == 3 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string), typeof(string)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string arg0 = (string)luaState.Translator.GetString(2);
            string arg1 = (string)luaState.Translator.GetString(3);
            // Replacing with an empty string deletes each match, so "a-b-c":Replace("-", "") gives
            // "abc".
            string o = some.Replace(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3 && luaState.Translator.CheckTypes(1, typeof(string), typeof(char), typeof(char)))
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            char arg0 = (char)NLua.LuaLib.LuaToNumber(L, 2);
            char arg1 = (char)NLua.LuaLib.LuaToNumber(L, 3);
            // Both chars are code numbers: "a-b":Replace(45, 95) gives "a_b", 45 being '-' and 95
            // '_'.
            string o = some.Replace(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.Replace");
            return 0;
        }
    }

    /// <summary>
    /// Without a culture, the current culture's casing rules apply, so results can vary with the
    /// machine's settings. ToLowerInvariant does not depend on them.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ToLower(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;

        if (count == 1)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string o = some.ToLower();
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 2)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            object arg0 = (object)luaState.Translator.ToAny(2);
            string o = some.ToLower((System.Globalization.CultureInfo)arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.ToLower");
            return 0;
        }
    }

    /// <summary>
    /// Applies invariant-culture rules, so the result is the same whatever the current culture is.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ToLowerInvariant(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        luaState.CheckArgsCount(1);
        System.String some = luaState.Translator.ToAny(1) as string;
        string o = some.ToLowerInvariant();
        luaState.Translator.Push(o);
        return 1;

    }

    /// <summary>
    /// Same shape as ToLower. Under a Turkish current culture, 'i' becomes a dotted capital rather
    /// than 'I'.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ToUpper(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;

        if (count == 1)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string o = some.ToUpper();
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 2)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            object arg0 = (object)luaState.Translator.ToAny(2);
            string o = some.ToUpper((System.Globalization.CultureInfo)arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.ToUpper");
            return 0;
        }
    }

    /// <summary>
    /// Invariant-culture uppercasing: "i" always becomes "I".
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ToUpperInvariant(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        luaState.CheckArgsCount(1);
        System.String some = luaState.Translator.ToAny(1) as string;
        string o = some.ToUpperInvariant();
        luaState.Translator.Push(o);
        return 1;

    }



    /// <summary>
    /// Both forms return the receiver's own text.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int ToString(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;

        if (count == 1)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            string o = some.ToString();
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 2)
        {
            System.String some = luaState.Translator.ToAny(1) as string;
            // The provider is cast directly from ToAny, and string.ToString(IFormatProvider)
            // returns the same text whatever provider is passed.
            System.IFormatProvider arg0 = (System.IFormatProvider)luaState.Translator.ToAny(2);
            string o = some.ToString(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.ToString");
            return 0;
        }
    }






    /// <summary>
    /// Dispatch order: the unchecked two-value form, the typed three- and four-value forms, a
    /// provider-first params form, then a format-first params form. Because the provider form is
    /// tested before the plain params form, a first value that CheckTypes accepts as
    /// IFormatProvider is treated as the provider. Example: Format("{0}-{1}", 1, 2) has count 3 and
    /// gives "1-2".
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Format(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;

        // Any two-argument call lands here whatever the argument types are; the three- and
        // four-argument forms are type-checked.
        if (count == 2)
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            object arg1 = (object)luaState.Translator.ToAny(2);
            // With only one argument object, a {1} in the format text asks for a value that is not
            // there, and String.Format throws FormatException.
            string o = String.Format(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3 && luaState.Translator.CheckTypes(1, typeof(string), typeof(object), typeof(object)))
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            object arg1 = (object)luaState.Translator.ToAny(2);
            object arg2 = (object)luaState.Translator.ToAny(3);
            string o = String.Format(arg0, arg1, arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4 && luaState.Translator.CheckTypes(1, typeof(string), typeof(object), typeof(object), typeof(object)))
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            object arg1 = (object)luaState.Translator.ToAny(2);
            object arg2 = (object)luaState.Translator.ToAny(3);
            object arg3 = (object)luaState.Translator.ToAny(4);
            string o = String.Format(arg0, arg1, arg2, arg3);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (luaState.Translator.CheckTypes(1, typeof(System.IFormatProvider), typeof(string)) && luaState.Translator.CheckParamsType(typeof(object), 3, count - 2))
        {
            // The provider comes through ToObject<IFormatProvider>, so a CultureInfo passed from
            // script controls how numbers and dates are formatted, such as which decimal separator
            // appears.
            System.IFormatProvider arg0 = luaState.Translator.ToObject<System.IFormatProvider>(1);
            string arg1 = (string)luaState.Translator.GetString(2);
            // ToAll takes count - 2 values starting at index 3, so Format(p, "{0}{1}", a, b) with
            // count 4 gives two arguments.
            object[] arg2 = luaState.Translator.ToAll(3, count - 2);
            string o = String.Format(arg0, arg1, arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (luaState.Translator.CheckTypes(1, typeof(string)) && luaState.Translator.CheckParamsType(typeof(object), 2, count - 1))
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            // ToAll takes count - 1 values starting at index 2, so Format("{0}{1}{2}{3}", a, b, c,
            // d) with count 5 yields four arguments. A placeholder numbered past them makes
            // String.Format throw FormatException.
            object[] arg1 = luaState.Translator.ToAll(2, count - 1);
            string o = String.Format(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.Format");
            return 0;
        }
    }



    /// <summary>
    /// Returns a new string with the same characters, equal by value to the input.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Copy(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        luaState.CheckArgsCount(1);
        string arg0 = (string)luaState.Translator.GetString(1);
        string o = String.Copy(arg0);
        luaState.Translator.Push(o);
        return 1;

    }

    /// <summary>
    /// Up to four all-string arguments are joined with the + operator. Mixed values go to the
    /// String.Concat overloads that take objects, which turn each value into text and treat null as
    /// empty. Five or more values fall to the params branches, with the all-string test ahead of
    /// the object one.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Concat(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;

        if (count == 1)
        {
            // A single value of any kind becomes its text, and a null from ToAny yields the empty
            // string.
            object arg0 = (object)luaState.Translator.ToAny(1);
            string o = String.Concat(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 2 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string)))
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            string arg1 = (string)luaState.Translator.GetString(2);
            // For strings, + behaves like String.Concat, so a null operand adds nothing.
            string o = arg0 + arg1;
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 2 && luaState.Translator.CheckTypes(1, typeof(object), typeof(object)))
        {
            object arg0 = (object)luaState.Translator.ToAny(1);
            object arg1 = (object)luaState.Translator.ToAny(2);
            string o = String.Concat(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string), typeof(string)))
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            string arg1 = (string)luaState.Translator.GetString(2);
            string arg2 = (string)luaState.Translator.GetString(3);
            string o = arg0 + arg1 + arg2;
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3 && luaState.Translator.CheckTypes(1, typeof(object), typeof(object), typeof(object)))
        {
            object arg0 = (object)luaState.Translator.ToAny(1);
            object arg1 = (object)luaState.Translator.ToAny(2);
            object arg2 = (object)luaState.Translator.ToAny(3);
            string o = String.Concat(arg0, arg1, arg2);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4 && luaState.Translator.CheckTypes(1, typeof(string), typeof(string), typeof(string), typeof(string)))
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            string arg1 = (string)luaState.Translator.GetString(2);
            string arg2 = (string)luaState.Translator.GetString(3);
            string arg3 = (string)luaState.Translator.GetString(4);
            string o = arg0 + arg1 + arg2 + arg3;
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4 && luaState.Translator.CheckTypes(1, typeof(object), typeof(object), typeof(object), typeof(object)))
        {
            object arg0 = (object)luaState.Translator.ToAny(1);
            object arg1 = (object)luaState.Translator.ToAny(2);
            object arg2 = (object)luaState.Translator.ToAny(3);
            object arg3 = (object)luaState.Translator.ToAny(4);
            string o = String.Concat(new object[] { arg0, arg1, arg2, arg3 });
            luaState.Translator.Push(o);
            return 1;
        }
        else if (luaState.Translator.CheckParamsType(typeof(string), 1, count))
        {
            // All count values from index 1 are gathered, so five strings a to e produce "abcde".
            string[] arg0 = luaState.Translator.ToAll<string>(1, count);
            string o = String.Concat(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (luaState.Translator.CheckParamsType(typeof(object), 1, count))
        {
            object[] arg0 = luaState.Translator.ToAll(1, count);
            string o = String.Concat(arg0);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.Concat");
            return 0;
        }
    }

    /// <summary>
    /// Inserts the text at index 3 before the zero-based position at index 2: "helo":Insert(3, "l")
    /// gives "hello". A position past the length makes the managed call throw.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Insert(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        luaState.CheckArgsCount(3);
        System.String some = luaState.Translator.ToAny(1) as string;
        Int32 arg0 = (Int32)luaState.Translator.ToNumber(2);
        string arg1 = (string)luaState.Translator.GetString(3);
        string o = some.Insert(arg0, arg1);
        luaState.Translator.Push(o);
        return 1;

    }

    /// <summary>
    /// Returns the intern pool's single instance for this text, adding it first if it is absent.
    /// The script sees only a returned value equal to its input.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Intern(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        luaState.CheckArgsCount(1);
        string arg0 = (string)luaState.Translator.GetString(1);
        string o = String.Intern(arg0);
        luaState.Translator.Push(o);
        return 1;

    }

    /// <summary>
    /// Returns the pooled instance when the text is already interned and null otherwise; either
    /// result is passed straight to Push.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int IsInterned(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        luaState.CheckArgsCount(1);
        string arg0 = (string)luaState.Translator.GetString(1);
        string o = String.IsInterned(arg0);
        luaState.Translator.Push(o);
        return 1;

    }

    /// <summary>
    /// Only two or four values are accepted, so a three-value call reaches the error branch.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Join(LuaState L)
    {
        int count = NLua.LuaLib.LuaGetTop(L);
        NorneLix.Lua luaState = NorneLix.Lua.Inst;

        if (count == 2)
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            // The separator goes only between elements: Join("-", {"a","b"}) gives "a-b", and a
            // single element comes back alone.
            string[] arg1 = luaState.Translator.ToArray<string>(2);
            string o = String.Join(arg0, arg1);
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 4)
        {
            string arg0 = (string)luaState.Translator.GetString(1);
            string[] arg1 = luaState.Translator.ToArray<string>(2);
            Int32 arg2 = (Int32)luaState.Translator.ToNumber(3);
            Int32 arg3 = (Int32)luaState.Translator.ToNumber(4);
            // Joins count elements starting at the zero-based startIndex: Join(",", {"a","b","c"},
            // 1, 2) gives "b,c".
            string o = String.Join(arg0, arg1, arg2, arg3);
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.Join");
            return 0;
        }
    }

    /// <summary>
    /// The CharEnumerator is pushed as a userdata object with the IEnumerator metatable; script has
    /// to drive MoveNext and Current itself.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetEnumerator(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        luaState.CheckArgsCount(1);
        System.String some = luaState.Translator.ToAny(1) as string;
        // Each step of the CharEnumerator yields one UTF-16 code unit, so a character outside the
        // Basic Multilingual Plane arrives as two surrogate values.
        System.CharEnumerator o = some.GetEnumerator();
        luaState.Translator.Push(o);
        return 1;

    }

    /// <summary>
    /// The hash comes from the managed string, not from Lua's own string hashing. .NET does not
    /// promise the same value across processes or runtime versions, so it only serves lookups
    /// within one running session.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int GetHashCode(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        luaState.CheckArgsCount(1);
        System.String some = luaState.Translator.ToAny(1) as string;
        int o = some.GetHashCode();
        luaState.Translator.Push(o);
        return 1;

    }

    /// <summary>
    /// Backs the __eq metamethod. Both operands are read with GetString and compared with the
    /// string == operator.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Lua_Eq(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        luaState.CheckArgsCount(2);
        System.String arg0 = (System.String)luaState.Translator.GetString(1);
        System.String arg1 = (System.String)luaState.Translator.GetString(2);
        // The == operator compares by value, ordinally and case-sensitively: two wrapped "abc"
        // values are equal, while "abc" and "ABC" are not, and two nulls are equal.
        bool o = arg0 == arg1;
        luaState.Translator.Push(o);
        return 1;

    }

    /// <summary>
    /// Unlike the other instance wrappers, the receiver is read with ToString(1) and guarded
    /// against null, so a null receiver gives a result instead of throwing. The first two branches
    /// check only index 2, trying string before object. The object form is false for any argument
    /// that is not a string with the same characters.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int Equals(LuaState L)
    {
        NorneLix.Lua luaState = NorneLix.Lua.Inst;
        int count = NLua.LuaLib.LuaGetTop(L);
        if (count == 2 && luaState.Translator.CheckTypes(2, typeof(string)))
        {
            string some = (string)luaState.Translator.ToString(1);
            string arg0 = (string)luaState.Translator.ToString(2);
            // A null receiver is equal only to a null argument; against any text it gives false.
            bool o = some != null ? some.Equals(arg0) : arg0 == null;
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 2 && luaState.Translator.CheckTypes(2, typeof(object)))
        {
            string some = (string)luaState.Translator.ToString(1);
            object arg0 = (object)luaState.Translator.ToAny(2);
            bool o = some != null ? some.Equals(arg0) : arg0 == null;
            luaState.Translator.Push(o);
            return 1;
        }
        else if (count == 3)
        {
            string some = (string)luaState.Translator.ToString(1);
            string arg0 = (string)luaState.Translator.ToString(2);
            // The comparison rule comes through ToObject<StringComparison>, not the number-to-enum
            // cast used elsewhere in this class. Its value is therefore whatever the translator
            // produces when converting index 3 to that enum. In this branch a null receiver never
            // reads that rule.
            StringComparison arg1 = luaState.Translator.ToObject<StringComparison>(3);
            bool o = some != null ? some.Equals(arg0, arg1) : arg0 == null;
            luaState.Translator.Push(o);
            return 1;
        }
        else
        {
            NLua.LuaLib.LuaLError(L, "invalid arguments to method: string.Equals");
            return 0;
        }
    }

}
