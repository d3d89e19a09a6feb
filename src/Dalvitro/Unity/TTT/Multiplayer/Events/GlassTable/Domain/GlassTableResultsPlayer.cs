using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Models.Repositories;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    /// <summary>
    /// Every player starts as None until one of the Update methods sets a real outcome.
    /// </summary>
    public abstract class GlassTableResultsPlayer : MatchResultsPlayer<GlassTablePlayer>
    {
        const int winnerBonus = 50;

        protected GlassTableResultsPlayer(ILuckyDipRepo luckyDipRepo) : base(luckyDipRepo)
        {
            Outcome = MatchOutcomes.None;
        }

        public void UpdateForForfeit()
        {
            UpdateForNaughtyPlayer(MatchOutcomes.Forfeited);
        }

        public void UpdateForLoss()
        {
            UpdateForGoodPlayer(MatchOutcomes.Lost, 0);
        }

        public void UpdateForWin()
        {
            UpdateForGoodPlayer(MatchOutcomes.Won, winnerBonus);
        }

        /// <summary>
        /// Scales the winner bonus by how much time was left: 0.5 remaining gives 25.
        /// </summary>
        public void UpdateForWinByDefault(float normalisedTimeRemaining)
        {
            UpdateForGoodPlayer(MatchOutcomes.WonByDefault, (byte) (winnerBonus*normalisedTimeRemaining));
        }

        protected override byte GetGoodSportBonus(MatchOutcomes outcome)
        {
            // An aborted match earns half the usual good-sport bonus, 5 points instead of 10.
            return outcome == MatchOutcomes.Aborted ? (byte)5 : (byte)10;
        }
    }
}
