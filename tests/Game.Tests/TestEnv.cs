using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the host's part for the tests, as example/Program.cs does: points the engine stand-in at a
/// data folder, boots the StartUp root once, and reads back what the run logged.
/// </summary>
static class TestEnv
{
	public static readonly string Root = FindRoot();

	/// <summary>The working folder of the run: persistentDataPath, where the code writes.</summary>
	public static readonly string WorkDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);

	static GameObject bootRoot;

	/// <summary>What the boot logged.</summary>
	public static string BootLog = string.Empty;

	static TestEnv()
	{
		Debug.MaxLines = int.MaxValue;
		// The working folder receives the files the code writes, as in the example.
		Directory.CreateDirectory(WorkDir);
		Directory.SetCurrentDirectory(WorkDir);
	}

	static string FindRoot([CallerFilePath] string self = "")
	{
		return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(self), "..", ".."));
	}

	/// <summary>The tests' own data: tests/Game.Tests/Data (Resources/Lua/Test/...).</summary>
	public static void UseTestData()
	{
		Application.dataPath = Path.Combine(Root, "tests", "Game.Tests", "Data");
	}

	/// <summary>The shipped data: Assets/ (the boot's Lua modules, mainVer, samples).</summary>
	public static void UseAssets()
	{
		Application.dataPath = Path.Combine(Root, "Assets");
		Directory.CreateDirectory(WorkDir);
		Application.persistentDataPath = WorkDir;
	}

	/// <summary>
	/// Boots the program once per test run, as the StartUp scene does: the root object "StartUp" with
	/// its StartUp component, then one frame. Every wrap is registered and Main.Main has run. Tests
	/// keep the root alive: they destroy only the objects they made.
	/// </summary>
	public static GameObject Boot()
	{
		if (bootRoot == null)
		{
			UseAssets();
			int mark = LogMark();
			bootRoot = new GameObject("StartUp");
			bootRoot.AddComponent<StartUp>();
			PlayerLoop.RunFrame();
			BootLog = LogSince(mark);
		}
		UseAssets();
		return bootRoot;
	}

	public static int LogMark()
	{
		return Debug.Lines.Count;
	}

	public static string LogSince(int mark)
	{
		return string.Join("\n", Debug.Lines.Skip(Math.Min(mark, Debug.Lines.Count)));
	}
}
