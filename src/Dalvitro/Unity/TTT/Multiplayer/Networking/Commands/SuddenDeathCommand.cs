/*
 * Command with no payload, identified by code 26, with a Ttl of 500 and no ISessionCritical
 * marker.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class SuddenDeathCommand : Command
    {
        #region Overrides of Command

        public const byte IntroducingCode = Codes.SuddenDeathCommand;
        public override byte Code
        {
            get { return 26; }
        }

        protected override int? Ttl
        {
            get { return 500; }
        }

        #endregion
    }
}
