/*
 * A message with no fields. OnSerialise returns a new empty array on each call, so only the
 * message code tells it apart.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Messages {
    /// <summary>
    /// Code 0 with an empty payload.
    /// </summary>
    public class NullMessage : Message {
        protected override byte[] OnSerialise() {
            return new byte[0];
        }

        public const byte IntroducingCode = Codes.NullMessage;
        public override byte Code {
            get { return Codes.NullMessage; }
        }
    }
}
