/*
 * Command with no payload, identified by code 23, with a Ttl of 500 and no ISessionCritical
 * marker.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class MatchPointCommand : Command
    {
        #region Overrides of Command

        public const byte IntroducingCode = Codes.MatchPointCommand;
        public override byte Code
        {
            get { return 23; }
        }

        protected override int? Ttl
        {
            get { return 500; }
        }

        #endregion
    }
}
