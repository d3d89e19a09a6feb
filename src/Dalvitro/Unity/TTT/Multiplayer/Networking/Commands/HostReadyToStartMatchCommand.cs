/*
 * Command carrying the MatchDto that the host starts the match with, with code 3 and the default
 * null Retries and Ttl. The payload is the MatchDto alone, read back through MatchDto's
 * Deserialiser constructor.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages.Dtos;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class HostReadyToStartMatchCommand : Command
    {
        public MatchDto MatchData { get; private set; }

        #region Construction

        public HostReadyToStartMatchCommand(MatchDto matchData)
        {
            MatchData = matchData;
        }

        public HostReadyToStartMatchCommand(byte[] bytes)
        {
            var d = new Deserialiser(bytes);
            MatchData = new MatchDto(d);
        }

        #endregion

        #region Overrides of Message

        public const byte IntroducingCode = Codes.HostReadyToStartMatchCommand;
        public override byte Code
        {
            get { return 3; }
        }

        public override string ToString()
        {
            // The MatchData's string form goes inside the brackets.
            return "[HostStartsMatch-> {0}]".Fill(MatchData);
        }

        protected override byte[] OnSerialise()
        {
            return Serialiser.Add(MatchData);
        }

        #endregion
    }
}
