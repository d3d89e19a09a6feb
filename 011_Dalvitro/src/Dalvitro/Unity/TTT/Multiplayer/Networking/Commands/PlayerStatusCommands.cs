namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    /// <summary>
    /// The suspend and resume notices that P1Suspended sends.
    /// </summary>
    public class ResumedCommand : Command {
        public override byte Code {
            get { return Message.Codes.ResumedCommand; }
        }
    }
    public class SuspendedCommand : Command {
        public override byte Code {
            get { return Message.Codes.SuspendedCommand; }
        }
    }
}
