/*
 * Wraps a GlassTableDto in a command. OnSerialise hands the whole DTO to the serialiser. The byte
 * constructor rebuilds the DTO by letting it read its own fields from the Deserialiser, so the
 * field layout is kept in GlassTableDto rather than here.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages.Dtos;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    /// <summary>
    /// Payload is just the GlassTableDto fields.
    /// </summary>
    public class HostReadyToStartGlassTableCommand : Command {
        public HostReadyToStartGlassTableCommand(GlassTableDto glassTableDto) {
            GlassTableDto = glassTableDto;
        }

        public HostReadyToStartGlassTableCommand(byte[] bytes) {
            var d = new Deserialiser(bytes);
            // The Deserialiser is passed straight on, so the DTO's constructor must read bytes in
            // the same order its own serialisation writes them.
            GlassTableDto = new GlassTableDto(d);
        }

        public const byte IntroducingCode = Codes.HostReadyToStartGlassTableCommand;
        public override byte Code {
            get { return Codes.HostReadyToStartGlassTableCommand; }
        }

        public GlassTableDto GlassTableDto { get; private set; }

        public override string ToString() {
            // GlassTableDto has no ToString override here, so the output shows the type name.
            return "[HostStartsGlassTable-> {0}]".Fill(GlassTableDto);
        }

        protected override byte[] OnSerialise() {
            return Serialiser.Add(GlassTableDto);
        }
    }
}
