/*
 * Exercises the shared Lua instance's core bridge: running chunks, loading modules, calling Lua
 * functions with C# arguments, building and reading tables, exposing C# arrays, routing print, and
 * handling errors inside and outside pcall. Every test uses the object returned by Lua.Inst, so
 * globals a chunk defines stay in that state for later chunks. Failing calls are expected to
 * return null rather than throw. Each failure is therefore checked by taking a log mark first and
 * searching the log text written since it. The two tests that call Boot switch back with
 * UseTestData when they finish.
 */
using System.Linq;
using NorneLix;
using Xunit;

public class LuaCoreTests
{
	/// <summary>
	/// Read from Lua.Inst rather than created per test, so any state a chunk leaves behind is
	/// shared with every test that gets the same instance.
	/// </summary>
	readonly Lua lua;

	public LuaCoreTests()
	{
		// Chosen before the instance is read; Require later expects Test.Mod to be found in this
		// data.
		TestEnv.UseTestData();
		lua = Lua.Inst;
	}

	[Fact]
	public void DoStringReturnsResultsAndLogsASyntaxError()
	{
		// Lua numbers come back as double, so 1 + 2 is expected as 3.0 rather than the int 3.
		object[] r = lua.DoString("return 1 + 2, 'x' .. 'y', true");
		Assert.Equal(new object[] { 3.0, "xy", true }, r);

		int mark = TestEnv.LogMark();
		// The second argument names the chunk; the syntax error yields null instead of an
		// exception, and the logged message must carry that name.
		Assert.Null(lua.DoString("return +", "broken"));
		Assert.Contains("broken", TestEnv.LogSince(mark));
	}

	[Fact]
	public void RequireLoadsAModuleFromResourcesAndLogsAMissingOne()
	{
		// The module's returned table comes back as a LuaTable, and its numeric field reads back
		// as 42.0.
		LuaTable mod = (LuaTable)lua.Require("Test.Mod");
		Assert.Equal(42.0, mod["value"]);

		int mark = TestEnv.LogMark();
		// An unknown module gives null, and the log holds the search failure text containing "no
		// file".
		Assert.Null(lua.Require("Test.Missing"));
		Assert.Contains("no file", TestEnv.LogSince(mark));
	}

	[Fact]
	public void CallFunctionPassesArgumentsAndReturnsResults()
	{
		LuaTable mod = (LuaTable)lua.Require("Test.Mod");
		LuaFunction add = (LuaFunction)mod["add"];
		// The C# ints 2 and 3 arrive as Lua numbers, so the single result is 5.0.
		Assert.Equal(new object[] { 5.0 }, lua.CallFunction(add, 2, 3));

		lua.DoString("function SetSeen(v) seen = v end");
		// GetLuaFunction looks the global up by name; CallFunctionWithoutRet drops the results, so
		// the effect is read back through the global seen.
		lua.CallFunctionWithoutRet(lua.Translator.GetLuaFunction("SetSeen"), "called");
		Assert.Equal("called", lua.DoString("return seen")[0]);

		int mark = TestEnv.LogMark();
		// Adding a string to a number raises an arithmetic error inside Lua, which CallFunction
		// logs before returning null.
		Assert.Null(lua.CallFunction(add, "a", 1));
		Assert.Contains("arithmetic", TestEnv.LogSince(mark));
	}

	[Fact]
	public void TablesAreMadeAndReadFromCSharp()
	{
		LuaTable t = lua.NewTable();
		t["name"] = "box";
		// The int key 1 is stored as a Lua number, so both its value and the key itself read back
		// as doubles.
		t[1] = 10;
		LuaTable nested = (LuaTable)lua.DoString("return { inner = { deep = 7 } }")[0];

		Assert.Equal("box", t["name"]);
		Assert.Equal(10.0, t[1]);
		// A dotted key walks the nested tables: inner, then deep.
		Assert.Equal(7.0, nested["inner.deep"]);
		// Both sides are sorted by their string form because table key order is not fixed.
		Assert.Equal(new object[] { "name", 1.0 }.OrderBy(k => k.ToString()), t.Keys.Cast<object>().OrderBy(k => k.ToString()));
		var dic = lua.GetTableDic(t);
		Assert.Equal(2, dic.Count);
		Assert.Equal("box", dic["name"]);
	}

	[Fact]
	public void ArraysAreZeroBasedWithLengthAndBoundsCheck()
	{
		// Lua indexes a C# array from zero (a[0] is 5, a[2] is 7) and sees Length but no Count,
		// which reads as nil.
		LuaFunction read = (LuaFunction)lua.DoString("return function(a) return a[0], a[2], a.Length, a.Count == nil end")[0];
		Assert.Equal(new object[] { 5.0, 7.0, 3.0, true }, lua.CallFunction(read, new object[] { new int[] { 5, 6, 7 } }));

		LuaFunction write = (LuaFunction)lua.DoString("return function(a) a[1] = 9 end")[0];
		int[] arr = { 1, 2, 3 };
		// The write lands in this same C# array, so arr[1] becomes 9.
		lua.CallFunctionWithoutRet(write, new object[] { arr });
		Assert.Equal(9, arr[1]);

		LuaFunction outside = (LuaFunction)lua.DoString("return function(a) return a[3] end")[0];
		int mark = TestEnv.LogMark();
		Assert.Null(lua.CallFunction(outside, new object[] { arr }));
		// Index 3 on a three-element array is out of range; the logged message gives the index and
		// then the length, "3 3".
		Assert.Contains("array index out of bounds: 3 3", TestEnv.LogSince(mark));
	}

	[Fact]
	public void PrintReachesTheDebugger()
	{
		int mark = TestEnv.LogMark();
		// print joins its arguments with tabs and writes nil as the word nil.
		lua.DoString("print('hello', 12, nil)");
		Assert.Contains("hello\t12\tnil", TestEnv.LogSince(mark));
	}

	[Fact]
	public void WrapErrorsAreCaughtByPcallAsOftenAsScriptsLike()
	{
		// The chunk calls UnityEngine and System wraps, which are in place only after Boot;
		// UseTestData at the end restores the setting the other tests expect.
		TestEnv.Boot();
		// A wrap's argument check (LuaLError), a managed exception inside a wrap, a loader error.
		object[] r = lua.DoString(@"
			local _, e1 = pcall(function() return UnityEngine.GameObject.New(1, 2, 3) end)
			local _, e2 = pcall(function() return System.String.Substring('ab', 5) end)
			local _, e3 = pcall(require, 'Missing.Module')
			-- A metamethod that raises while a wrap reads the table.
			local bad = setmetatable({}, { __index = function(t, k) error('no ' .. k) end })
			local _, e4 = pcall(function() return UnityEngine.Ray.New(bad, bad) end)
			-- A userdata that is no C# object fits no overload; nil fits a string.
			local _, e5 = pcall(System.String.Compare, 'a', 'b', io.stdout)
			local nilFirst = System.String.Compare(nil, 'a', true)
			local t = {} for i = 1, 100000 do t[i] = { i } end
			collectgarbage()
			return e1, e2, e3, e4, bad, e5, nilFirst", "errors");
		// Error positions use the chunk name "errors" and the chunk's own line, here 2 for the
		// GameObject.New call.
		Assert.Equal("[string \"errors\"]:2: invalid arguments to method: GameObject.New", r[0]);
		Assert.StartsWith("[string \"errors\"]:3: ArgumentOutOfRangeException", (string)r[1]);
		Assert.Contains("no file", (string)r[2]);
		Assert.EndsWith(":6: no x", (string)r[3]);
		// r[4] is the table bad, so Skip(5) leaves e5 and nilFirst; Compare with nil first and
		// ignoreCase true gives -1.
		Assert.Equal(new object[] { "invalid arguments to method: string.Compare", -1.0 }, r.Skip(5));
		// Outside any Lua call the same error reaches the C# caller.
		Assert.Throws<NLua.Exceptions.LuaException>(() => ((LuaTable)r[4])["y"]);

		// Allocates and collects on the C# side after the Lua chunk's 100000 tables and
		// collectgarbage, then repeats the failing wrap call.
		for (int i = 0; i < 100; i++)
			new byte[100000].ToString();
		System.GC.Collect();
		r = lua.DoString("return pcall(function() return UnityEngine.GameObject.New(1, 2, 3) end)", "again");
		// pcall's two results, false and the message, come back as a two-element array naming the
		// chunk "again".
		Assert.Equal(new object[] { false, "[string \"again\"]:1: invalid arguments to method: GameObject.New" }, r);
		TestEnv.UseTestData();
	}

	[Fact]
	public void StructsAndArraysCrossBetweenLuaAndCSharp()
	{
		TestEnv.Boot();
		// GetCharacterInfo's out parameter takes nil in its slot and comes back to Lua as a second
		// result, the struct whose fields are read as numbers.
		UnityEngine.Font font = new UnityEngine.Font("x");
		font.characterInfo = new[] { new UnityEngine.CharacterInfo { index = 65, size = 12, advance = 7 } };
		object[] r = lua.CallFunction((LuaFunction)lua.DoString("return function(font) local ok, ci = font:GetCharacterInfo(65, nil) return ok, ci.advance, ci.size end")[0], font);
		Assert.Equal(new object[] { true, 7.0, 12.0 }, r);

		// A char[] from a Lua table of codes and from a C# array; a string[] from C# back to Join.
		r = lua.DoString(@"local fromTable = System.String.Split('a,b;c', { 44, 59 }, 0)
			local fromArray = System.String.Split('a,b;c', System.String.ToCharArray(',;'), 0)
			return fromTable.Length, System.String.Join('-', fromTable), System.String.Join('+', fromArray)");
		// Both the Lua table of codes and the converted char array split 'a,b;c' into three parts,
		// and the string[] goes back into Join.
		Assert.Equal(new object[] { 3.0, "a-b-c", "a+b+c" }, r);
		TestEnv.UseTestData();
	}
}
