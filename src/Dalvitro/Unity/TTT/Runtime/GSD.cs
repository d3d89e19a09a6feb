namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    /// <summary>
    /// Abstracts loading of state lifetimes.
    /// </summary>
    public interface GSD : IDisposable
    {
        /// <summary>
        /// Write-only, so the client can be replaced from outside but read back only inside the
        /// implementing type.
        /// </summary>
        ESD YC { set; }

        /// <summary>
        /// Each method passes a user action to the overlay's current state.
        /// </summary>
        void ZC();

        void AD();

        void BD();

        void CD();

        void DD();

        void ED();
    }
}
