/*
 * Carries one Accepted flag in an acknowledgable command. The bool constructor sets the flag
 * before sending. The byte constructor passes the bytes to the base class, and OnDoSerialise adds
 * the flag as one bool. Ttl is not overridden.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    public class InvitationToPairResponseCommand : AcknowledgableCommand {
        public InvitationToPairResponseCommand(bool accepted) {
            Accepted = accepted;
        }

        public InvitationToPairResponseCommand(byte[] bytes) : base(bytes) {}

        public bool Accepted { get; private set; }

        public const byte IntroducingCode = Codes.InvitationToPairResponseCommand;
        public override byte Code {
            get { return Codes.InvitationToPairResponseCommand; }
        }

        /// <summary>
        /// Reads only what OnDoSerialise wrote after the base acknowledgement data.
        /// </summary>
        protected override void OnDeserialise(Deserialiser d) {
            Accepted = d.GetBool();
        }

        protected override void OnDoSerialise(ISerialiser serialiser) {
            serialiser.Add(Accepted);
        }
    }
}
