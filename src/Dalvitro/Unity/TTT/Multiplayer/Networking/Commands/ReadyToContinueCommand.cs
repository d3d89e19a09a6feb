/*
 * Session-critical command with no payload, identified by code 10, whose Ttl of 5000 reaches the
 * sender through ICommand.Ttl.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class ReadyToContinueCommand : Command, ISessionCritical
    {
        #region Overrides of Command

        public const byte IntroducingCode = Codes.ReadyToContinueCommand;
        public override byte Code
        {
            get { return 10; }
        }

        protected override int? Ttl
        {
            get { return 5000; }
        }

        #endregion
    }
}
