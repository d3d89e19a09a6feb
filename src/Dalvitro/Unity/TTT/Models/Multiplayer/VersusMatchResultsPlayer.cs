/*
 * Adds versus-match outcomes to the shared results logic. Disqualification and forfeit take the
 * zero-bonus path, while loss, win and win by default take the rewarded path with a winner bonus
 * chosen by bestOf. The good-sport bonus reads the bound player's warning card, so SetPlayer must
 * have run before any rewarded update.
 */
using Dalvitro.Unity.TTT.Multiplayer.Services;

namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public abstract class VersusMatchResultsPlayer : MatchResultsPlayer<MatchPlayer>
    {
        private readonly byte bestOf;

        protected VersusMatchResultsPlayer(ILuckyDipRepo luckyDipRepo, byte bestOf) : base(luckyDipRepo)
        {
            this.bestOf = bestOf;
            this.Outcome = MatchOutcomes.None;
        }

        public void UpdateForDisqualification()
        {
            this.UpdateForNaughtyPlayer(MatchOutcomes.Disqualified);
        }

        public void UpdateForForfeit()
        {
            this.UpdateForNaughtyPlayer(MatchOutcomes.Forfeited);
        }

        public void UpdateForLoss()
        {
            this.UpdateForGoodPlayer(MatchOutcomes.Lost, 0);
        }

        public void UpdateForWin()
        {
            this.UpdateForGoodPlayer(MatchOutcomes.Won, this.GetWinnerBonusForWin());
        }

        public void UpdateForWinByDefault()
        {
            this.UpdateForGoodPlayer(MatchOutcomes.WonByDefault, this.GetWinnerBonusForWinningByDefault());
        }

        private byte GetWinnerBonusForWin()
        {
            // Best of 3 pays 70, best of 5 pays 90, and any other value, including 0, pays 50.
            switch (this.bestOf)
            {
                case 3:
                    return 70;

                case 5:
                    return 90;

                default:
                    return 50;
            }
        }

        private byte GetWinnerBonusForWinningByDefault()
        {
            // The calculator gets the full win bonus together with this player's games and points
            // won and lost from the score card.
            VersusWinnerBonusForWinByDefaultCalculator calculator = new VersusWinnerBonusForWinByDefaultCalculator();
            IMatchScoreCardPlayer score = this.Player.ScoreCard;
            return calculator.Calculate(
                this.GetWinnerBonusForWin(),
                11, 
                this.bestOf,
                score.GamesWon, 
                score.GamesLost, 
                score.PointsWon, 
                score.PointsLost);
        }

        protected override byte GetGoodSportBonus(MatchOutcomes outcome)
        {
            // An aborted match pays 5, whatever the warning card.
            if (outcome == MatchOutcomes.Aborted) return 5;

            // Example: best of 5 with a yellow card pays 10, while a red card, or any card other
            // than None or Yellow, pays 0.
            switch (this.Player.Warning)
            {
                case Warnings.None:
                    switch (this.bestOf)
                    {
                        case 3:
                            return 15;

                        case 5:
                            return 20;

                        default:
                            return 10;
                    }

                case Warnings.Yellow:
                    switch (this.bestOf)
                    {
                        case 3:
                            return 7;

                        case 5:
                            return 10;

                        default:
                            return 5;
                    }

                default:
                    return 0;
            }
        }
    }
}
