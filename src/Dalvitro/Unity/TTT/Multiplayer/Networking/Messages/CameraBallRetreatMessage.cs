/*
 * A one-flag message that tells the peer whether the camera ball retreat is running. It is sent as
 * a single byte and compares by value.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Messages {
    public class CameraBallRetreatMessage : Message, System.IEquatable<CameraBallRetreatMessage> {
        public CameraBallRetreatMessage(bool running) {
            Running = running;
        }

        public CameraBallRetreatMessage(byte[] bytes) {
            // Only a byte of 1 reads as true, and any other value reads as false. An empty array
            // throws IndexOutOfRangeException.
            Running = bytes[0] == 1;
        }

        public const byte IntroducingCode = Codes.CameraBallRetreatMessage;
        public override byte Code {
            get { return Codes.CameraBallRetreatMessage; }
        }

        public bool Running { get; private set; }

        public bool Equals(CameraBallRetreatMessage other) {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Running.Equals(other.Running);
        }

        public override bool Equals(object obj) {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so a subclass instance never equals a base instance
            // even when Running is the same.
            if (obj.GetType() != GetType()) return false;
            return Equals((CameraBallRetreatMessage) obj);
        }

        /// <summary>
        /// The hash uses only Running, which matches Equals, so equal messages always hash alike.
        /// </summary>
        public override int GetHashCode() {
            return Running.GetHashCode();
        }

        protected override byte[] OnSerialise() {
            return new[] {Running ? (byte) 1 : (byte) 0};
        }

        public override string ToString() {
            return "CameraBallRetreatMessage";
        }
    }
}
