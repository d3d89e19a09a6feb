/*
 * The three log actions are static and shared by every caller. Each message goes through Fill and
 * then to whichever action SetLogger installed last. The Log4 methods hand out Logger objects from
 * another library, and those loggers do not use these actions.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity
{
    /// <summary>
    /// Logging at three levels through the loggers the entry point sets, the engine's log until
    /// then; and the origin and default scale of an instance.
    /// </summary>
    public static class M
    {
        private static Action<string> log = Debug.Log;
        private static Action<string> logWarning = Debug.LogWarning;
        private static Action<string> logError = Debug.LogError;

        public static readonly Vector3 Origin = Vector3.zero;

        public static readonly Vector3 DefaultScale = Vector3.one;

        public static Lanrimex.Core.Diagnostics.Logger Log4(object owner)
        {
            return Lanrimex.Core.Diagnostics.Y.Log4(owner);
        }

        public static Lanrimex.Core.Diagnostics.Logger Log4Type<T>()
        {
            return Lanrimex.Core.Diagnostics.Y.Log4Type<T>();
        }

        public static Lanrimex.Core.Diagnostics.Logger Log4Type(Type type)
        {
            // Builds the Logger directly for a runtime Type, where the two overloads above go
            // through Y.
            return new Lanrimex.Core.Diagnostics.Logger(type);
        }

        /// <summary>
        /// Replaces all three levels in one call, so a caller cannot change one level alone.
        /// </summary>
        public static void SetLogger(Action<string> log, Action<string> logWarning, Action<string> logError)
        {
            M.log = log;
            M.logWarning = logWarning;
            M.logError = logError;
        }

        public static void Log(string format, params object[] args)
        {
            log(Fill(format, args));
        }

        public static void LogWarning(string format, params object[] args)
        {
            logWarning(Fill(format, args));
        }

        public static void LogError(string format, params object[] args)
        {
            logError(Fill(format, args));
        }

        private static string Fill(string format, object[] args)
        {
            // string.Format runs only when arguments are given, so a lone message containing
            // braces, such as "{x}", passes through unchanged. With arguments, "{0} of {1}" and
            // (3, 5) give "3 of 5".
            return args == null || args.Length == 0 ? format : string.Format(format, args);
        }
    }
}
