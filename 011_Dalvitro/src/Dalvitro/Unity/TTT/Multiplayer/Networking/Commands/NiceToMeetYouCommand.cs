namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands {
    /// <summary>
    /// Signal only, with an empty payload.
    /// </summary>
    public class NiceToMeetYouCommand : Command {
        public override byte Code {
            get { return Codes.NiceToMeetYouCommand; }
        }
    }
}
