using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the host's part for the tests: points the engine stand-in at a data folder and reads back
/// what the run logged.
/// </summary>
static class TestEnv
{
	public static readonly string Root = FindRoot();

	static string FindRoot()
	{
		string dir = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(dir, "src", "Game.csproj")))
			dir = Path.GetDirectoryName(dir);
		return dir;
	}

	/// <summary>The tests' own data: tests/Game.Tests/Data (Resources/Lua/Test/...).</summary>
	public static void UseTestData()
	{
		Application.dataPath = Path.Combine(Root, "tests", "Game.Tests", "Data");
	}

	public static int LogMark()
	{
		return Debug.Lines.Count;
	}

	public static string LogSince(int mark)
	{
		return string.Join("\n", Debug.Lines.Skip(mark));
	}
}
