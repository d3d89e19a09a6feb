using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    ///     This class is a misc extension of the dispose mechanism
    /// </summary>
    public static class VIF
    {
        /// <summary>
        ///     Will call dispose method if object <paramref name="me" /> is not null
        /// </summary>
        /// <param name="me">The extensions object</param>
        public static void AB(this IDisposable me)
        {
            // Extension methods run on a null receiver, so this can be called on a field that was
            // never assigned.
            if (me != null)
                me.Dispose();
        }
    }
}
