/*
 * Declares the serving notice as a fieldless ISessionCritical command with no constructors or
 * serialisation of its own.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    /// <summary>
    /// Carries no payload, with a 2000 ms time-to-live.
    /// </summary>
    public class ServingCommand : Command, ISessionCritical
    {
        #region Overrides of Command

        public const byte IntroducingCode = Codes.ServingCommand;
        public override byte Code
        {
            get { return 17; }
        }

        /// <summary>
        /// Its 2000 ms matches MatchWonCommand and sits between the 1500 ms serve signals and the
        /// 3000 ms notices.
        /// </summary>
        protected override int? Ttl
        {
            get { return 2000; }
        }

        #endregion
    }
}
