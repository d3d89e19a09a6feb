/*
 * Declares the replay-point signal as a fieldless ISessionCritical command, paired with
 * LetServeCommand by an equal 1500 ms time-to-live.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    /// <summary>
    /// Carries no payload, with a 1500 ms time-to-live.
    /// </summary>
    public class ReplayPointCommand : Command, ISessionCritical
    {
        #region Overrides of Command

        public const byte IntroducingCode = Codes.ReplayPointCommand;
        /// <summary>
        /// No other command here returns 25.
        /// </summary>
        public override byte Code
        {
            get { return 25; }
        }

        protected override int? Ttl
        {
            get { return 1500; }
        }

        #endregion
    }
}
