// Stand-in for the "Unity Logs Viewer" asset's Reporter component (asset not available here): it keeps every
// log message received while enabled (through the engine stand-in's Debug.MessageLogged, its counterpart of
// Application.logMessageReceived) and OnGUIDraw draws them with GUI.Label, newest last.
using System.Collections.Generic;
using UnityEngine;

public class Reporter : MonoBehaviour
{
	public class Log
	{
		public string condition;
		public LogType logType;
	}

	/// <summary>Messages received, oldest first.</summary>
	public readonly List<Log> logs = new List<Log>();

	/// <summary>How many of the newest messages OnGUIDraw shows.</summary>
	public int maxShownLogs = 100;

	public float lineHeight = 20f;

	void OnEnable()
	{
		Debug.MessageLogged += CaptureLog;
	}

	void OnDisable()
	{
		Debug.MessageLogged -= CaptureLog;
	}

	void CaptureLog(string condition, string stacktrace, LogType type)
	{
		Log log = new Log();
		log.condition = condition;
		log.logType = type;
		logs.Add(log);
	}

	/// <summary>Draws the newest messages, one label a line (ReporterGUI calls it from OnGUI).</summary>
	public void OnGUIDraw()
	{
		int first = logs.Count > maxShownLogs ? logs.Count - maxShownLogs : 0;
		float y = 0f;
		for (int i = first; i < logs.Count; i++)
		{
			Log log = logs[i];
			GUI.Label(new Rect(0f, y, Screen.width, lineHeight), "[" + log.logType + "] " + log.condition);
			y += lineHeight;
		}
	}
}
