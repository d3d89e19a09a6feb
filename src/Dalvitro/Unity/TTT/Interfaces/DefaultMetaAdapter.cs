/*
 * Meta adapter that reports the executing assembly's version and a fixed tracking URL, and sends
 * each log message to both the Unity console and a Lanrimex logger. Each message is formatted
 * twice. The Unity copy gets a clock stamp, the frame count and a trailing block of timing values.
 * The logger copy gets only a padded frame count.
 */
using System;
using System.Reflection;
using Dalvitro.Unity.Extensions;
using Lanrimex.Core.Diagnostics;
using Logger = Lanrimex.Core.Diagnostics.Logger;

namespace Dalvitro.Unity.TTT.Interfaces
{
    [Logger(default(LogLevels), "/logs/defaultMetaAdapter.log", false, "")]
    public class DefaultMetaAdapter : IMetaAdapter
    {
        private readonly Logger logger;

        public DefaultMetaAdapter()
        {
            logger = Y.Log4Type<DefaultMetaAdapter>(null);
        }

        public Version GetAppVersion()
        {
            // GetExecutingAssembly returns the assembly that contains this class, which need not
            // be the app's entry assembly.
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        public string GetDoFUrl()
        {
            return "https://app.adjust.com/TRACKER_TOKEN";
        }

        public void Log(string msg)
        {
            UnityEngine.Debug.Log(FormatForUnity(msg));
            logger.Debug(FormatForLogger(msg));
        }

        public void LogError(string msg)
        {
            UnityEngine.Debug.LogError(FormatForUnity(msg));
            logger.Error(FormatForLogger(msg));
        }

        public void LogWarning(string msg)
        {
            UnityEngine.Debug.LogWarning(FormatForUnity(msg));
            logger.Warn(FormatForLogger(msg));
        }

        static string FormatForLogger(string msg)
        {
            // The {0,5} alignment right-aligns the frame count in five characters, so frame 42
            // with message hi gives "   42   hi". Counts of six or more digits simply widen the
            // field.
            return "{0,5}   {1}".Fill(UnityEngine.Time.frameCount, msg);
        }

        static string FormatForUnity(string msg)
        {
            // The clock is read twice, once as minutes, seconds and milliseconds at the front and
            // once with hours in the trailer, so the two stamps can differ slightly. Delta time,
            // time since startup and rendered frame count follow the message.
            return "{0}  {1}\t".Fill(DateTime.Now.ToString("mm:ss.fff"), UnityEngine.Time.frameCount) + msg + "\n\nTime: {0}\nDelta time: {1}\nTime since startup: {2}\nRendered frame count: {3}\n".Fill(DateTime.Now.ToString("HH:mm:ss.fff"), UnityEngine.Time.deltaTime, UnityEngine.Time.realtimeSinceStartup, UnityEngine.Time.renderedFrameCount);
        }
    }
}
