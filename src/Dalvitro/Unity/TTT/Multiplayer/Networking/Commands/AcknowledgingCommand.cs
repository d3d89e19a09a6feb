/*
 * Reply command that names, by uint id, the command it answers, and its payload is that id alone.
 * The ttl passed to the first constructor is exposed through Ttl. A command built from bytes has a
 * null Ttl, because the ttl is never written to the wire.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class AcknowledgingCommand : Command
    {
        #region vars

        public uint RespondingToId { get; private set; }
        readonly int? ttl;

        #endregion

        #region construction

        public AcknowledgingCommand(uint respondingToId, int? ttl = null)
        {
            this.ttl = ttl;
            RespondingToId = respondingToId;
        }

        public AcknowledgingCommand(byte[] bytes)
        {
            var d = new Deserialiser(bytes);

            RespondingToId = d.GetUInt32();
        }

        #endregion

        #region Overrides of Command

        public const byte IntroducingCode = Codes.AcknowledgingCommand;
        public override byte Code
        {
            get { return 32; }
        }

        protected override int? Ttl
        {
            get { return ttl; }
        }

        protected override byte[] OnSerialise()
        {
            return Serialiser.Add(RespondingToId);
        }

        #endregion
    }
}
