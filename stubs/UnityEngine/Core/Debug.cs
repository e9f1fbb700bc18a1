// Stand-in for Unity's UnityEngine.Debug and PlayerPrefs (engine not available here): Debug writes to
// the console and keeps the last lines in Debug.Lines ("Log: ...", "Warning: ...", "Error: ...",
// "Exception: ..."); PlayerPrefs is kept in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum LogType
	{
		Error = 0,
		Assert = 1,
		Warning = 2,
		Log = 3,
		Exception = 4
	}

	public sealed class Debug
	{
		// The last lines logged (at most MaxLines), oldest first, each "<LogType>: <message>".
		public static readonly List<string> Lines = new List<string>();
		public static int MaxLines = 2000;

		// Raised for each message, as Application.logMessageReceived is in Unity.
		public static event Action<string, string, LogType> MessageLogged;

		static readonly object s_Lock = new object();

		static void Write(LogType type, object message, string stack)
		{
			string text = message == null ? "Null" : message.ToString();
			string line = type + ": " + text;
			lock (s_Lock)
			{
				Lines.Add(line);
				if (Lines.Count > MaxLines) Lines.RemoveRange(0, Lines.Count - MaxLines);
				Console.WriteLine(line);
			}
			Action<string, string, LogType> h = MessageLogged;
			if (h != null)
			{
				try { h(text, stack ?? "", type); }
				catch (Exception) { }
			}
		}

		public static void Log(object message) { Write(LogType.Log, message, null); }
		public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
		public static void LogError(object message) { Write(LogType.Error, message, null); }
		public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args), null); }

		public static void LogException(Exception exception) { LogException(exception, null); }

		public static void LogException(Exception exception, Object context)
		{
			Write(LogType.Exception, exception == null ? "null" : exception.GetType().FullName + ": " + exception.Message, exception == null ? null : exception.ToString());
			if (exception != null && exception.StackTrace != null) Console.WriteLine(exception.StackTrace);
		}

		/// <summary>
		/// Draws nothing in this stub, whereas Unity's Debug.DrawLine draws the line in the Scene
		/// view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public sealed class PlayerPrefs
	{
		static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

		public PlayerPrefs() { }

		public static void SetInt(string key, int value) { s_Values[key] = value; }
		public static void SetFloat(string key, float value) { s_Values[key] = value; }
		public static void SetString(string key, string value) { s_Values[key] = value ?? ""; }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return s_Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			object v;
			return s_Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			object v;
			return s_Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static bool HasKey(string key) { return s_Values.ContainsKey(key); }
		public static void DeleteKey(string key) { s_Values.Remove(key); }
		public static void DeleteAll() { s_Values.Clear(); }
		/// <summary>
		/// Does nothing here; the values live only in memory for the process. Unity's
		/// PlayerPrefs.Save writes the preferences to disk.
		/// </summary>
		public static void Save() { }
	}
}
