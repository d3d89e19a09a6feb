/*
 * Session-critical command carrying a single Warnings value, with code 18 and Ttl 4000.
 */
using Dalvitro.Unity.TTT.Models.Multiplayer;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class FailedToServeCommand : Command, ISessionCritical
    {
        #region vars

        public Warnings Warning { get; private set; }

        #endregion

        #region construction

        public FailedToServeCommand( Warnings warning)
        {
            Warning = warning;
        }

        public FailedToServeCommand(byte[] bytes)
        {
            // The payload is one byte, the value OnSerialise casts to byte. A Warnings value
            // round-trips only if it fits in 0 to 255, and an empty array throws here.
            Warning = (Warnings)bytes[0];
        }

        #endregion

        #region Overrides of Command

        public const byte IntroducingCode = Codes.FailedToServeCommand;
        public override byte Code
        {
            get { return 18; }
        }

        protected override int? Ttl
        {
            get { return 4000; }
        }

        protected override byte[] OnSerialise()
        {
            return Serialiser.Add((byte)Warning);
        }

        #endregion
    }
}
