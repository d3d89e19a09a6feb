/*
 * Declares the guest's preparing-to-receive notice as a fieldless ISessionCritical command that
 * adds no constructors and no serialisation of its own.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    /// <summary>
    /// Carries no payload, with a 4000 ms time-to-live.
    /// </summary>
    public class GuestPreparingToReceiveCommand : Command, ISessionCritical
    {
        #region Overrides of Command

        public const byte IntroducingCode = Codes.GuestPreparingToReceiveCommand;
        public override byte Code
        {
            get { return 16; }
        }

        /// <summary>
        /// Shares 4000 ms with ServeWhenReadyCommand, FailedToServeCommand and
        /// GlassTableUpdateTargetsCommand.
        /// </summary>
        protected override int? Ttl
        {
            get { return 4000; }
        }

        #endregion
    }
}
