/*
 * Routes System.Diagnostics trace output to the Unity console, mapping categorized lines to error,
 * warning or plain log calls.
 */
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Lanrimex.Unity.Core.Diagnostics
{
    public class UnityTraceListener : TraceListener
    {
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
            // Categories match exactly and case-sensitively. Any other category, including null,
            // logs nothing at all.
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
