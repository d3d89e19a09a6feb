/*
 * Declares the forfeit notice as a fieldless Command subclass marked ISessionCritical, so only its
 * code and time-to-live set it apart.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    /// <summary>
    /// Carries no payload, with a 3000 ms time-to-live.
    /// </summary>
    public class EventForfeitedCommand : Command, ISessionCritical
    {
        #region Overrides of Command

        public const byte IntroducingCode = Codes.EventForfeitedCommand;
        /// <summary>
        /// No other command here returns 11.
        /// </summary>
        public override byte Code
        {
            get { return 11; }
        }

        protected override int? Ttl
        {
            get { return 3000; }
        }

        #endregion
    }
}
