/*
 * Command with no payload, identified by code 15, that keeps Command's null Retries and Ttl.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class HostPreparingToServeCommand : Command
    {
        #region Overrides of Command

        public const byte IntroducingCode = Codes.HostPreparingToServeCommand;
        public override byte Code
        {
            get { return 15; }
        }

        #endregion
    }
}
