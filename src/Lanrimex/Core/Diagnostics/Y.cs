/*
 * Holds static logging helpers. Two build Logger objects, one for a type and one for an owner's
 * runtime type; the other two write a message or an exception to System.Diagnostics.Trace under
 * the INFO or ERROR category.
 */
using System;
using System.Diagnostics;

namespace Lanrimex.Core.Diagnostics
{
    public static class Y
    {
        public static Logger Log4Type<T>(LogLevels? level = null)
        {
            return new Logger(LoggerEntry.CreateFor<T>(level));
        }

        public static Logger Log4(object owner)
        {
            // A null owner throws NullReferenceException, because GetType is called on it.
            return new Logger(owner.GetType());
        }

        public static void Log(string message)
        {
            Trace.WriteLine(message, "INFO");
        }

        public static void Log(Exception exception)
        {
            Trace.WriteLine(exception.ToString(), "ERROR");
        }
    }
}
