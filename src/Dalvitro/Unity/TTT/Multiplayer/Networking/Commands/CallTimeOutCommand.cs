/*
 * Session-critical command with no payload, code 12, whose Ttl of 3000 reaches the sending layer
 * through ICommand.Ttl.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class CallTimeOutCommand : Command, ISessionCritical
    {
        #region Overrides of Command

        public const byte IntroducingCode = Codes.CallTimeOutCommand;
        public override byte Code
        {
            get { return 12; }
        }

        protected override int? Ttl
        {
            get { return 3000; }
        }

        #endregion
    }
}
