/*
 * Abstract base for the OS marker classes, which carry no data and differ only by type. Both When
 * methods test the instance's exact runtime type against Android, Editor and iOS in that order and
 * call the one matching handler.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class DeviceOS
    {
        protected DeviceOS()
        {
        }

        /// <summary>
        /// Matching is by exact type, not inheritance.
        /// </summary>
        public static A When<A>(DeviceOS that, Func<Android, A> android, Func<Editor, A> editor, Func<iOS, A> ios, Func<Unknown, A> unknown)
        {
            Type type = that.GetType();
            if (type == typeof(Android))
            {
                return android((Android)that);
            }
            if (type == typeof(Editor))
            {
                return editor((Editor)that);
            }
            if (type == typeof(iOS))
            {
                return ios((iOS)that);
            }
            // Anything other than the three named types is cast to Unknown, so callers must pass
            // one of the four handled types; NotSalesableOS or SimulatorOS make the cast throw
            // InvalidCastException.
            return unknown((Unknown)that);
        }

        public static void When(DeviceOS that, Action<Android> android, Action<Editor> editor, Action<iOS> ios, Action<Unknown> unknown)
        {
            Type type = that.GetType();
            if (type == typeof(Android))
            {
                android((Android)that);
                return;
            }
            if (type == typeof(Editor))
            {
                editor((Editor)that);
                return;
            }
            if (type == typeof(iOS))
            {
                ios((iOS)that);
                return;
            }
            unknown((Unknown)that);
        }
    }
}
