/*
 * Command with no payload, identified by code 27, with a Ttl of 500 and no ISessionCritical
 * marker.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class TieBreakCommand : Command
    {
        #region Overrides of Command

        public const byte IntroducingCode = Codes.TieBreakCommand;
        public override byte Code
        {
            get { return 27; }
        }

        protected override int? Ttl
        {
            get { return 500; }
        }

        #endregion
    }
}
