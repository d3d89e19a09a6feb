/*
 * Command with no payload, identified by code 22, with a Ttl of 500 and no ISessionCritical
 * marker.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class GamePointCommand : Command
    {
        public const byte IntroducingCode = Codes.GamePointCommand;
        public override byte Code
        {
            get { return 22; }
        }

        protected override int? Ttl
        {
            get { return 500; }
        }
    }
}
