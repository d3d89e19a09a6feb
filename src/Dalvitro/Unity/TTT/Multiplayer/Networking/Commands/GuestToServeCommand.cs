/*
 * Command with no payload, identified by code 14, that keeps Command's null Retries and Ttl.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class GuestToServeCommand : Command
    {
        #region Overrides of Command

        public const byte IntroducingCode = Codes.GuestToServeCommand;
        public override byte Code
        {
            get { return 14; }
        }

        #endregion
    }
}
