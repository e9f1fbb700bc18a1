// Stand-in for Unity's UnityEngine.Application, Time, Screen, SleepTimeout, SystemInfo,
// RuntimePlatform and NetworkReachability (engine not available here). The host sets the paths,
// the platform, the URL the player was opened from and the screen size. Also holds
// UnityEngine.Experimental.Director.DirectorPlayer (an empty Behaviour, the Unity 5.x base of Animator).
using System;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		WindowsPlayer = 2,
		WindowsWebPlayer = 5,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11
	}

	public enum NetworkReachability
	{
		NotReachable = 0,
		ReachableViaCarrierDataNetwork = 1,
		ReachableViaLocalAreaNetwork = 2
	}

	public sealed class Application
	{
		static string s_DataPath;
		static string s_PersistentDataPath;
		static string s_StreamingAssetsPath;

		// Host: the project's Assets folder (default: ./Assets under the working directory).
		public static string dataPath
		{
			get { return s_DataPath ?? (s_DataPath = Path.GetFullPath("Assets").Replace('\\', '/')); }
			set { s_DataPath = value; }
		}

		// Host: where the game may write (default: a folder under the system temp folder).
		public static string persistentDataPath
		{
			get { return s_PersistentDataPath ?? (s_PersistentDataPath = Path.Combine(Path.GetTempPath(), "unity-standin", "persistent").Replace('\\', '/')); }
			set { s_PersistentDataPath = value; }
		}

		public static string streamingAssetsPath
		{
			get { return s_StreamingAssetsPath ?? dataPath + "/StreamingAssets"; }
			set { s_StreamingAssetsPath = value; }
		}

		// Host: a desktop player unless a test sets another.
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsPlayer;

		public static bool isEditor
		{
			get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor; }
		}

		public static bool isMobilePlatform
		{
			get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; }
		}

		public static bool isWebPlayer
		{
			get { return platform == RuntimePlatform.WindowsWebPlayer; }
		}

		// Host: the page URL a web player runs from, and the query the page passed in.
		public static string absoluteURL { get; set; } = "";
		public static string srcValue { get; set; } = "";

		// Host: the network state the device reports.
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static int targetFrameRate { get; set; } = -1;

		// Scenes are not written down here: a named scene loads empty (objects kept with
		// DontDestroyOnLoad stay). The load happens at the end of the frame, as in Unity.
		public static void LoadLevel(string name)
		{
			SceneManagement.SceneManager.LoadScene(name);
		}

	}

	public sealed class Time
	{
		static float s_Time;
		static int s_FrameCount;
		internal static bool s_InFixed;

		// Host: frames per second of the simulated clock; each frame lasts 1/captureFramerate s (30 by default).
		public static int captureFramerate { get; set; } = 30;

		public static float timeScale { get; set; } = 1f;

		public static float unscaledDeltaTime { get { return captureFramerate > 0 ? 1f / captureFramerate : 1f / 30f; } }

		public static float deltaTime { get { return s_InFixed ? fixedDeltaTime : unscaledDeltaTime * timeScale; } }

		public static float fixedDeltaTime { get; set; } = 0.02f;

		public static float time { get { return s_Time; } }
		public static int frameCount { get { return s_FrameCount; } }

		internal static void BeginFrame() { s_InFixed = false; }

		internal static void EndFrame()
		{
			s_Time += unscaledDeltaTime * timeScale;
			s_FrameCount++;
		}

	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public sealed class Screen
	{
		// Host: the screen size in pixels.
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public sealed class SystemInfo
	{
	}
}

namespace UnityEngine.Experimental.Director
{
	public class DirectorPlayer : UnityEngine.Behaviour
	{
		public DirectorPlayer() { }
	}
}
