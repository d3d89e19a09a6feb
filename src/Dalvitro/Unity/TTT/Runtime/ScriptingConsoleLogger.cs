/*
 * TraceListener that forwards trace output to Unity's console. Plain writes log at normal level,
 * and categorised lines choose error, warning or normal level from the category string.
 */
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ScriptingConsoleLogger : TraceListener
	{
		public ScriptingConsoleLogger()
		{
		}

		public override void Write(string message)
		{
			Debug.Log(message);
		}

		public override void WriteLine(string message)
		{
			Debug.Log(message);
		}

		public override void WriteLine(string message, string category)
		{
			// Matching is exact and case-sensitive, so any other category, such as "Error" or
			// null, logs nothing.
			switch (category)
			{
				case "ERROR":
					Debug.LogError(message);
					break;
				case "WARNING":
					Debug.LogWarning(message);
					break;
				case "INFO":
					Debug.Log(message);
					break;
			}
		}
	}
}
