/*
 * Logger that writes each typed line as soon as it arrives. Log queues a TypeLog and calls Update
 * right away. Update stamps the lines with the current time, appends them to outputLog.txt when
 * SetOpen(true) has been called, and echoes them to the Unity console according to their type.
 * Init deletes the previous file once per run.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System;

public class OutputDebugger{

	private static bool isLogOpen = false;
	private static bool show_debug = true;
	private static string outputPath = Application.persistentDataPath + "/outputLog.txt";
	private static List<TypeLog> linesList = new List<TypeLog>();

	private static bool isInit = false;

	public static void Init(){
		if (isInit) {
			return;
		}
		if (File.Exists(outputPath)){
			File.Delete(outputPath);
		}
		isInit = true;
	}

	public static void Update(){	
		if (linesList.Count == 0) {	
			return;
		}

		// One timestamp is shared by every line in the batch.
		string str_time = DateTime.Now.ToString ("[HH:mm:ss]");
		TypeLog[] logs_arr = linesList.ToArray ();
		// The lines are copied out and the list cleared before writing, so the batch is handled
		// once.
		linesList.Clear ();

		StreamWriter stream = null;
		if (isLogOpen) {
			// The file is opened in append mode for each flush and disposed at the end of Update.
			stream = new StreamWriter (outputPath, true, System.Text.Encoding.UTF8);
		}

		for (int i = 0; i < logs_arr.Length; i++) {
			TypeLog log_obj = logs_arr [i];

			// Example: type "W" with text "hit" at 14:03:05 gives "[14:03:05][W]hit".
			string logString = str_time + "[" + log_obj.tp + "]" + log_obj.log;
			//save
			if (stream != null) {
				stream.WriteLine (logString); 
			}
			//console
			if (!show_debug) {
				continue;
			}
			// "E" goes to LogError and "W" to LogWarning. Any other type goes to Log.
			switch (log_obj.tp) {
			case "E":
				Debug.LogError (logString);			
				break;
			case "W":
				Debug.LogWarning (logString);			
				break;
			default:
				Debug.Log (logString);			
				break;
			}
		}

		if (stream != null) {
			stream.Dispose ();
		}
	}

	public static void SetOpen(bool isOpen){
		isLogOpen = isOpen;
	}

	#region log

	private struct TypeLog{
		public string tp;
		public string log;
	}

	public static void Log(string type,string logString)
    {
		if (!isInit) {
			Init ();
		}
		// show_debug starts true and nothing here changes it, so this early return is not taken.
		if (!isLogOpen && !show_debug) {
			return;
		}
		TypeLog log;
		log = new TypeLog ();
		log.tp = type;
		log.log = logString;
		linesList.Add (log);
		Update ();
	}

	#endregion

}
