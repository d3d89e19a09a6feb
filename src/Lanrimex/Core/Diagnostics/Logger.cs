/*
 * Builds per-type logging settings and writes filtered messages through System.Diagnostics.Trace.
 * LoggerEntry.CreateFor merges caller overrides with the LoggerAttribute found on a class. A
 * Logger, built from such an entry or straight from a type, keeps only the type's short name and a
 * threshold level. Every logging method goes through Write, which checks IsEnabled, formats with
 * Fill only when arguments are given, and writes "[name] message" under a level category. Rank
 * supplies the severity order that the enum's numeric values do not.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Lanrimex.Core.Extensions;

namespace Lanrimex.Core.Diagnostics
{
    public class LoggerEntry
    {
        public static LoggerEntry CreateFor<T>(LogLevels? level = null, string filePath = null, bool? aditivity = null, string namePattern = null)
        {
            var type = typeof(T);
            // Only attributes declared directly on T are read, because inherit is false. Several
            // may be present, but only one is used.
            var attribute = type.GetCustomAttributes(typeof(LoggerAttribute), false).OfType<LoggerAttribute>().FirstOrDefault();
            if(attribute == null)
            {
                // Without an attribute a file path is required. Level then falls back to Debug (0)
                // and additivity to false.
                if(filePath.IsNullOrEmpty()) { throw new InvalidDataException("Error configuring logging for {0}: filePath must not be null if the the type does not have a LoggerAttribute".Fill(type.FullName)); }

                // namePattern stays null here when not given, unlike the constructor default of an
                // empty string.
                return new LoggerEntry(type, level ?? default(LogLevels), filePath, aditivity ?? false, namePattern);
            } else
            {
                // use provided override values if not null
                return new LoggerEntry(type, level ?? attribute.Level, filePath ?? attribute.FilePath, aditivity ?? attribute.Aditivity, namePattern ?? attribute.NamePattern);
            }
        }

        public LoggerEntry(Type type, LogLevels level, string filePath, bool aditivity = false, string namePattern = "")
        {
            Type = type;
            Level = level;
            FilePath = filePath;
            Aditivity = aditivity;
            NamePattern = namePattern;
        }

        public bool Aditivity { get; private set; }
        public string FilePath { get; private set; }
        public LogLevels Level { get; private set; }
        public string NamePattern { get; private set; }
        public Type Type { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class LoggerAttribute : Attribute
    {
        /// <summary>
        /// Additivity defaults to true here, while the LoggerEntry constructor defaults to false.
        /// </summary>
        public LoggerAttribute(LogLevels level, string filePath, bool aditivity = true, string namePattern = "")
        {
            Level = level;
            FilePath = filePath;
            Aditivity = aditivity;
            NamePattern = namePattern;
        }

        public bool Aditivity { get; private set; }
        public string FilePath { get; private set; }
        public LogLevels Level { get; private set; }
        public string NamePattern { get; private set; }
    }

    public class Logger
    {
        private readonly string name;
        private readonly LogLevels level;

        /// <summary>
        /// Reads the attribute the same way CreateFor does. Without one the threshold is Debug, so
        /// every message passes.
        /// </summary>
        public Logger(Type type)
        {
            var attribute = type.GetCustomAttributes(typeof(LoggerAttribute), false).OfType<LoggerAttribute>().FirstOrDefault();
            // Type.Name has no namespace, so two classes with the same name in different
            // namespaces log under the same prefix.
            name = type.Name;
            level = attribute == null ? LogLevels.Debug : attribute.Level;
        }

        public Logger(LoggerEntry entry)
        {
            name = entry.Type.Name;
            level = entry.Level;
        }

        public void Debug(string format, params object[] args)
        {
            Write(LogLevels.Debug, format, args);
        }

        /// <summary>
        /// The delegate is only invoked when Debug is enabled, so building an expensive message
        /// costs nothing otherwise. Its result goes through Write with no arguments, so any braces
        /// in it are written literally.
        /// </summary>
        public void Debug(Func<string> message)
        {
            if (IsEnabled(LogLevels.Debug)) { Write(LogLevels.Debug, message()); }
        }

        public void Info(string format, params object[] args)
        {
            Write(LogLevels.Info, format, args);
        }

        public void Warn(string format, params object[] args)
        {
            Write(LogLevels.Warn, format, args);
        }

        public void Error(string format, params object[] args)
        {
            Write(LogLevels.Error, format, args);
        }

        public void Error(Exception exception, string format, params object[] args)
        {
            Write(LogLevels.Error, format, args);
            // The exception text is written as a separate line with no arguments, so braces in a
            // stack trace are never parsed as placeholders.
            Write(LogLevels.Error, exception.ToString());
        }

        private bool IsEnabled(LogLevels messageLevel)
        {
            // All passes everything and None blocks everything. Otherwise a message passes when
            // its rank is at least the threshold's rank: with threshold Warn (rank 2), Error (3)
            // is written and Info (1) is dropped.
            return level == LogLevels.All || (level != LogLevels.None && Rank(messageLevel) >= Rank(level));
        }

        private static int Rank(LogLevels logLevel)
        {
            // Gives the severity order Debug 0, Info 1, Warn 2, Error 3, which the alphabetical
            // enum values do not follow. None and All fall to 0 through the default case.
            switch (logLevel)
            {
                case LogLevels.Info: return 1;
                case LogLevels.Warn: return 2;
                case LogLevels.Error: return 3;
                default: return 0;
            }
        }

        private void Write(LogLevels messageLevel, string format, params object[] args)
        {
            if (!IsEnabled(messageLevel)) { return; }
            // Without arguments the text is used verbatim, so a message such as "{x}" does not
            // throw a FormatException.
            var message = args == null || args.Length == 0 ? format : format.Fill(args);
            // Warn is written as "WARNING". Other levels use their upper-cased enum names, such as
            // "ERROR" or "INFO".
            var category = messageLevel == LogLevels.Warn ? "WARNING" : messageLevel.ToString().ToUpperInvariant();
            Trace.WriteLine("[{0}] {1}".Fill(name, message), category);
        }
    }
}
