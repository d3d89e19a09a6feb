/*
 * Declares two commands with no payload, ResumedCommand and SuspendedCommand. Each is told apart
 * only by its own code from Message.Codes, and all other behaviour comes from the base class.
 */
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    /// <summary>
    /// The suspend and resume notices that P1Suspended sends.
    /// </summary>
    public class ResumedCommand : Command {
        public const byte IntroducingCode = Message.Codes.ResumedCommand;
        public override byte Code {
            get { return Message.Codes.ResumedCommand; }
        }
    }
    public class SuspendedCommand : Command {
        public const byte IntroducingCode = Message.Codes.SuspendedCommand;
        public override byte Code {
            get { return Message.Codes.SuspendedCommand; }
        }
    }
}
