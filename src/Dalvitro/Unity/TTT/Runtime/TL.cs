/*
 * Every method calls M directly; KB and LogError make the identical M.LogError call, and a Scope
 * keeps only the owner's name.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Logging at three levels through M's loggers; MB and NB give a log whose lines are headed
    /// with the type of the object that writes them.
    /// </summary>
    public static class TL
    {
        public static void DB(Action<string> log, Action<string> logWarning, Action<string> logError)
        {
            M.SetLogger(log, logWarning, logError);
        }

        public static void IB(string format, params object[] args)
        {
            M.Log(format, args);
        }

        public static void JB(string format, params object[] args)
        {
            M.LogWarning(format, args);
        }

        public static void KB(string format, params object[] args)
        {
            M.LogError(format, args);
        }

        public static void LogError(string format, params object[] args)
        {
            M.LogError(format, args);
        }

        /// <summary>
        /// The exception is passed as the argument that fills "{0}", not as the format string
        /// itself.
        /// </summary>
        public static void LogException(Exception exception)
        {
            M.LogError("{0}", exception);
        }

        /// <summary>
        /// Uses the runtime type, so a subclass instance is headed with the subclass name.
        /// </summary>
        public static Scope MB(object owner)
        {
            return NB(owner.GetType());
        }

        public static Scope NB(Type owner)
        {
            // Type.Name carries no namespace, and a generic type shows its arity, as in List`1.
            return new Scope(owner.Name);
        }

        public sealed class Scope
        {
            private readonly string owner;

            public Scope(string owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Only the format is prefixed: owner "Ball" with "hit {0}" gives "[Ball] hit {0}", and
            /// the args stay untouched.
            /// </summary>
            public void AB(string format, params object[] args)
            {
                M.Log("[" + owner + "] " + format, args);
            }
        }
    }
}
