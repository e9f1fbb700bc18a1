/*
 * Sends log calls to OutputDebugger with a one-letter level tag, and wraps Unity's debug line
 * drawing and gizmo sphere drawing.
 */
using UnityEngine;

public static class Debugger
{
	/// <summary>
	/// Formats only when arguments are passed, so a message that contains braces but has no
	/// arguments is sent unchanged rather than parsed as a format string.
	/// </summary>
	public static void Log(string str, params object[] args)
	{
		if (args.Length > 0) { str = string.Format(str, args); }
		OutputDebugger.Log("I", str);
	}

	public static void LogWarning(string str, params object[] args)
	{
		if (args.Length > 0) { str = string.Format(str, args); }
		OutputDebugger.Log("W", str);
	}

	public static void LogError(string str, params object[] args)
	{
		if (args.Length > 0){ str = string.Format(str, args); }
		OutputDebugger.Log("E", str);
	}

	public static void Info(string str, params object[] args)
	{
		if (args.Length > 0) { str = string.Format(str, args); }
        OutputDebugger.Log("I", str);
    }

	public static void DrawLine(Vector3 start, Vector3 end, Color color)
	{
		Debug.DrawLine(start, end, color);
	}

	/// <summary>
	/// Gizmos calls only draw inside Unity's gizmo callbacks such as OnDrawGizmos; this overload
	/// always draws in red.
	/// </summary>
	public static void DrawPoint(Vector3 pos, float radius)
	{
        Gizmos.color = Color.red;
        Gizmos.DrawSphere(pos, radius);
	}

	public static void DrawPoint(Vector3 pos, float radius, Color color)
	{
        Gizmos.color = color;
        Gizmos.DrawSphere(pos, radius);
    }
}
