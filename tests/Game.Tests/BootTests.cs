using System;
using System.IO;
using System.Reflection;
using NorneLix;
using UnityEngine;
using Xunit;

public class BootTests
{
	readonly Lua lua = Lua.Inst;
	readonly GameObject root = TestEnv.Boot();

	double Number(string expr)
	{
		return (double)lua.DoString("return " + expr)[0];
	}

	[Fact]
	public void TheBootRegistersEveryWrapAndRunsMain()
	{
		Assert.DoesNotContain("should regist first", TestEnv.BootLog);
		Assert.DoesNotContain("regist twice", TestEnv.BootLog);
		Assert.DoesNotContain("Error", TestEnv.BootLog);
		Assert.Contains("Main.Main started", TestEnv.BootLog);

		// Every class metatable RegistLib made: its Lua name resolves to the class table, and
		// GetClassType returns the registered C# type.
		string list = (string)lua.DoString(@"
			local out = {}
			for aqn, mt in pairs(debug.getregistry()) do
				if type(aqn) == 'string' and type(mt) == 'table' and rawget(mt, '__fields') then
					out[#out + 1] = rawget(mt, '__name') .. '|' .. aqn
				end
			end
			return table.concat(out, '\n')")[0];
		string[] entries = list.Split('\n');
		// Exporter calls 263 Regist methods: the editor-only UnityEditor.Animations.AnimatorController
		// one is empty.
		Assert.Equal(262, entries.Length);
		foreach (string entry in entries)
		{
			string[] parts = entry.Split('|');
			object[] r = lua.DoString(string.Format(
				"local t = {0} return getmetatable(t) == debug.getregistry()[ [==[{1}]==] ], t.GetClassType()", parts[0], parts[1]));
			Assert.True((bool)r[0], parts[0]);
			Assert.Equal(Type.GetType(parts[1]), r[1]);
		}
	}

	[Fact]
	public void InstallStateWritesPkgIdAndClearsTheHotUpdateFolderOnUpgrade()
	{
		MethodInfo check = typeof(StartUp).GetMethod("CheckInstallState", BindingFlags.NonPublic | BindingFlags.Instance);
		StartUp startUp = root.GetComponent<StartUp>();
		string pkg = Util.DataPath + "pkg.id";
		string cached = Util.HotUpdatePath + "cached.txt";

		// Fresh install: pkg.id is written with the bundled main version.
		File.Delete(pkg);
		check.Invoke(startUp, null);
		Assert.Equal("1.0.0", File.ReadAllText(pkg));

		// Normal run: the hot-update folder stays.
		Directory.CreateDirectory(Util.HotUpdatePath);
		File.WriteAllText(cached, "x");
		check.Invoke(startUp, null);
		Assert.True(File.Exists(cached));

		// Upgrade: the hot-update folder goes, then pkg.id is rewritten.
		File.WriteAllText(pkg, "0.9.0");
		check.Invoke(startUp, null);
		Assert.False(Directory.Exists(Util.HotUpdatePath));
		Assert.Equal("1.0.0", File.ReadAllText(pkg));
	}

	[Fact]
	public void EachFrameCallsTheLuaFrameFunctionsWithTheFrameTimes()
	{
		double updates = Number("Frame.updates"), late = Number("Frame.lateUpdates"), fixedCount = Number("Frame.fixedUpdates");
		PlayerLoop.RunFrames(3);
		Assert.Equal(updates + 3, Number("Frame.updates"));
		Assert.Equal(late + 3, Number("Frame.lateUpdates"));
		Assert.True(Number("Frame.fixedUpdates") > fixedCount);
		Assert.Equal(Time.deltaTime, Number("Frame.deltaTime"), 5);
		Assert.Equal(Time.unscaledDeltaTime, Number("Frame.unscaledDeltaTime"), 5);
		Assert.Equal(Time.fixedDeltaTime, Number("Frame.fixedDeltaTime"), 5);
	}

	[Fact]
	public void APauseReachesTheLuaHandlerOnlyWhenOneIsSet()
	{
		int mark = TestEnv.LogMark();
		lua.DoString("ManagerFactory.Instance.OnApplicationPauseFunc = nil");
		PlayerLoop.SendApplicationPause(true);
		Assert.DoesNotContain("Error", TestEnv.LogSince(mark));

		lua.DoString("paused = nil ManagerFactory.Instance.OnApplicationPauseFunc = function(p) paused = p end");
		PlayerLoop.SendApplicationPause(true);
		Assert.Equal(true, lua.DoString("return paused")[0]);
		PlayerLoop.SendApplicationPause(false);
		Assert.Equal(false, lua.DoString("return paused")[0]);
		lua.DoString("ManagerFactory.Instance.OnApplicationPauseFunc = nil");
	}

	[Fact]
	public void StarterExportsRunsMainAndForwardsFrames()
	{
		// The VM is the program's one singleton, booted already: Starter runs Main.Main again once
		// it is unloaded, and its frame methods add their calls to StartUp's.
		lua.DoString("package.loaded['Main.Main'] = nil");
		GameObject go = new GameObject("Starter");
		int mark = TestEnv.LogMark();
		go.AddComponent<Starter>();
		double updates = Number("Frame.updates");
		PlayerLoop.RunFrame();
		Assert.Contains("Main.Main started", TestEnv.LogSince(mark));
		Assert.Equal(updates + 2, Number("Frame.updates"));
		UnityEngine.Object.Destroy(go);
		PlayerLoop.RunFrame();
	}

	[Fact]
	public void StarterLoadsTheFrameFunctionsAndItsFramesReachLuaUpdateWithTheFrameTime()
	{
		// Starter requires System.Main itself: unloaded, it comes back with a new Frame table, whose
		// Update StartUp's frame and Starter's both call.
		lua.DoString("package.loaded['System.Main'] = nil Frame = nil");
		GameObject go = new GameObject("Starter");
		go.AddComponent<Starter>();
		PlayerLoop.RunFrame();
		Assert.Equal(2, Number("Frame.updates"));
		Assert.Equal(Time.deltaTime, Number("Frame.deltaTime"), 5);
		UnityEngine.Object.Destroy(go);
		PlayerLoop.RunFrame();
	}
}
