/*
 * Player-two match player whose warning card is written directly through UpdateWarningCard, so any
 * value, including None, can be set.
 */
using Dalvitro.Unity.TTT.Models.Domain;

namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class MatchPlayer2 : MatchPlayer, IMatchPlayer2
    {
        public MatchPlayer2(IPlayer player, IMatchScoreCardPlayer scoreCard,
            VersusMatchResultsPlayer2 results, byte initialTimeOuts, byte batId)
            : base(player, scoreCard, results, initialTimeOuts, batId)
        {
        }

        public void UpdateWarningCard(Warnings card)
        {
            this.Warning = card;
        }
    }
}
