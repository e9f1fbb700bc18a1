using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Plays Unity's part and no more: points the engine stand-in at Assets/, creates the scene's root
/// object with its start component, runs frames, forwards a pause and a resume, destroys the root and
/// prints what the run logged. `dotnet run --project example -- starter` starts the test-scene root
/// (Starter) instead of StartUp.
/// </summary>
static class Program
{
	static int Main(string[] args)
	{
		string dir = AppContext.BaseDirectory;
		while (!Directory.Exists(Path.Combine(dir, "Assets", "Resources")))
			dir = Path.GetDirectoryName(dir);
		Application.dataPath = Path.Combine(dir, "Assets");
		Application.persistentDataPath = Directory.GetCurrentDirectory();

		bool starter = args.Length > 0 && args[0] == "starter";
		GameObject root = new GameObject(starter ? "Starter" : "StartUp");
		if (starter)
			root.AddComponent<Starter>();
		else
			root.AddComponent<StartUp>();

		PlayerLoop.RunFrames(30);
		PlayerLoop.SendApplicationPause(true);
		PlayerLoop.SendApplicationPause(false);
		PlayerLoop.RunFrames(30);
		UnityEngine.Object.Destroy(root);
		PlayerLoop.RunFrame();

		int errors = 0;
		foreach (string line in Debug.Lines)
		{
			if (line.Contains("[E]") || line.StartsWith("Error") || line.StartsWith("Exception"))
				errors++;
		}
		Console.WriteLine("--- {0} frames run, {1} lines logged, {2} errors", Time.frameCount, Debug.Lines.Count, errors);
		return errors == 0 ? 0 : 1;
	}
}
