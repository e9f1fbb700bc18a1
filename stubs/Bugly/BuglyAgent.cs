// Stand-in for the Bugly crash-reporting SDK's BuglyAgent (SDK not available here): records that it was
// started and with which settings, and logs; it sends nothing anywhere.
using UnityEngine;

public static class BuglyAgent
{
	/// <summary>The app id given to InitWithAppId (null until then).</summary>
	public static string InitializedAppId { get; private set; }

	public static bool ExceptionHandlerEnabled { get; private set; }

	public static bool DebugMode { get; private set; }

	public static void InitWithAppId(string appId)
	{
		InitializedAppId = appId ?? "";
		Debug.Log("[Bugly] initialised with app id " + appId);
	}

	public static void EnableExceptionHandler()
	{
		ExceptionHandlerEnabled = true;
		Debug.Log("[Bugly] exception handler enabled");
	}

	public static void ConfigDebugMode(bool enable)
	{
		DebugMode = enable;
		Debug.Log("[Bugly] debug mode " + (enable ? "on" : "off"));
	}
}
