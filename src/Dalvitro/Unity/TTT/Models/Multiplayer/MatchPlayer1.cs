/*
 * Player-one match player that adds serve failures: the first failure moves the warning from None
 * to Yellow, and any later failure sets Red.
 */
using Dalvitro.Unity.TTT.Models.Domain;

namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class MatchPlayer1 : MatchPlayer, IMatchPlayer1
    {
        public MatchPlayer1(IPlayer player, IMatchScoreCardPlayer scoreCard,
            VersusMatchResultsPlayer1 results, byte initialTimeOuts, byte batId)
            : base(player, scoreCard, results, initialTimeOuts, batId)
        {
        }

        public void FailedToServe()
        {
            this.Warning = this.Warning == Warnings.None ? Warnings.Yellow : Warnings.Red;
        }
    }
}
