using UnityEngine;

public class AiShowLog : MonoBehaviour {

	/// <summary>
	/// Static, so the most recent Start among all instances sets it.
	/// </summary>
	private static bool openShowLog = false;

	private bool openAiLog{
		get{
			return SHOW_AI_LOG;
		}
	}

	public bool SHOW_AI_LOG = false;
	// Use this for initialization
	void Start () {
		if (openShowLog != openAiLog) {
			openShowLog = openAiLog;
		}
	}


	/// <summary>
	/// Logs through Debugger only while the AI log is switched on (SHOW_AI_LOG of the last started
	/// instance).
	/// </summary>
	public static void Log(string log,params object[] args){
		if (openShowLog) Debugger.Log(log, args);
	}
}
