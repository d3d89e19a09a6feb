/*
 * Reports this assembly's version and writes info, error and warning messages twice: once to the
 * Unity console through Debug.Log, LogError or LogWarning, and once to a logger created in the
 * constructor. Each copy is formatted differently. The console text carries clock times and frame
 * timing, while the logged text carries only the frame number.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using UnityEngine;
    using Debug = UnityEngine.Debug;

    /// <summary>
    /// Default implementation of the <see cref="HV" />
    /// </summary>
    [NJF(OJF.DebugLogLevel, "/logs/defaultMetaAdapter.log", false, "")]
    public sealed class JV : HV
    {
        /// Logger created for this adapter
        private readonly MJF logger;

        /// Initializes a new instance of the <see cref="JV"/> class.
        public JV()
        {
            logger = DMF.EB<JV>(null);
        }

        /// <inheritdoc />
        public Version JB()
        {
            // GetExecutingAssembly returns the assembly that holds this class, so the version
            // reported is this library's, not the calling game's.
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <inheritdoc />
        public void KB(string message)
        {
            Debug.Log(FormatForConsole(message));
            logger.AB(FormatForLog(message), new object[0]);
        }

        /// <inheritdoc />
        public void LB(string message)
        {
            Debug.LogError(FormatForConsole(message));
            logger.BB(FormatForLog(message), new object[0]);
        }

        /// <inheritdoc />
        public void MB(string message)
        {
            Debug.LogWarning(FormatForConsole(message));
            logger.DB(FormatForLog(message), new object[0]);
        }

        private static string FormatForLog(string message)
        {
            // In composite formatting, {0,5} right-aligns the frame count in five characters, so
            // frame 42 becomes '   42' and the log lines stay in columns.
            return JK.BB("{0,5}   {1}", new object[] { Time.frameCount, message });
        }

        private static string FormatForConsole(string message)
        {
            return JK.BB("{0}  {1}\t", new object[] { DateTime.Now.ToString("mm:ss.fff"), Time.frameCount }) + message +
                   JK.BB(
                       "\n\nTime: {0}\nDelta time: {1}\nTime since startup: {2}\nRendered frame count: {3}\n",
                       new object[]
                       {
                           DateTime.Now.ToString("HH:mm:ss.fff"), Time.deltaTime, Time.realtimeSinceStartup,
                           Time.renderedFrameCount
                       });
        }
    }
}
