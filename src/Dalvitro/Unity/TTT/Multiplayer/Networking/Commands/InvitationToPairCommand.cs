/*
 * Carries a single name string in an acknowledgable command. OnDoSerialise writes that string to
 * the serialiser the base class supplies, and OnDeserialise reads one string back, so the two
 * hooks must stay symmetrical. Ttl returns 100.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    /// <summary>
    /// The byte constructor leaves Name to be filled through OnDeserialise.
    /// </summary>
    public class InvitationToPairCommand : AcknowledgableCommand {
        public InvitationToPairCommand(string name) {
            Name = name;
        }

        public InvitationToPairCommand(byte[] bytes) : base(bytes) { }

        public const byte IntroducingCode = Codes.InvitationToPairCommand;
        public override byte Code {
            get { return Codes.InvitationToPairCommand; }
        }

        public string Name { get; private set; }

        protected override int? Ttl {
            get { return 100; }
        }

        protected override void OnDeserialise(Deserialiser d) {
            Name = d.GetString();
        }

        protected override void OnDoSerialise(ISerialiser serialiser) {
            serialiser.Add(Name);
        }
    }
}
