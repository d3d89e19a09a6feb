using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    /// <summary>
    /// Basic abstraction layer in our game on top of real match making services.
    /// </summary>
    public interface IMatchMaker : IDisposable
    {
        /// <summary>
        /// Starts matchmaking, or responds to a pending invitation.
        /// </summary>
        void MakeMatch();

        void RespondToInvitation();
    }
}
