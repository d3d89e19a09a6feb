/*
 * Holds the fixed setup of one versus match and the per-player objects built from it. The
 * constructor creates a results object for each side, wraps both in MatchResults and creates a
 * MatchScoreCard. It then builds each match player from its IPlayer, its half of the score card,
 * its results, the time-out allowance and the bat id. Each outcome method updates both sides'
 * results together.
 */
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Models.Repositories;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class MatchModel
    {
        readonly VersusMatchResultsPlayer1 p1Results;
        readonly VersusMatchResultsPlayer2 p2Results;

        public MatchModel(ArenaData arena, byte batId, byte bestOf, byte firstTo, bool rotated, byte timeOutsAllowed, IPlayer player1, IPlayer player2, IBatSkinRepo skinRepo, ILuckyDipRepo luckyDipRepo, bool isRematch)
        {
            // Only player 1's results receive the skin repository; player 2's results are filled
            // later through UpdatePlayer2.
            p1Results = new VersusMatchResultsPlayer1(skinRepo, luckyDipRepo, bestOf);
            p2Results = new VersusMatchResultsPlayer2(luckyDipRepo, bestOf);

            Results = new MatchResults(p1Results, p2Results);
            ScoreCard = new MatchScoreCard();

            // Each match player is tied to its own half of the shared score card, and both players
            // are built with the same batId and timeOutsAllowed.
            Player1 = new MatchPlayer1(player1, ScoreCard.Player1, p1Results, timeOutsAllowed, batId);
            Player2 = new MatchPlayer2(player2, ScoreCard.Player2, p2Results, timeOutsAllowed, batId);

            Arena = arena;
            BatId = batId;
            BestOf = bestOf;
            FirstTo = firstTo;
            Rotated = rotated;
            TimeOutsAllowed = timeOutsAllowed;
            IsRematch = isRematch; 

            // Each MatchModel gets its own PlayTimeTracker, which is not shared with any other
            // match.
            PlayTimeTracker = new PlayTimeTracker();
        }

        public ArenaData Arena { get; private set; }
        public byte BatId { get; private set; }
        public byte BestOf { get; private set; }
        public byte FirstTo { get; private set; }
        public bool IsRematch { get; private set; }

        public IMatchPlayer1 Player1 { get; private set; }
        public IMatchPlayer2 Player2 { get; private set; }
        public MatchResults Results { get; private set; }
        public bool Rotated { get; private set; }
        public MatchScoreCard ScoreCard { get; private set; }
        public byte TimeOutsAllowed { get; private set; }

        public PlayTimeTracker PlayTimeTracker { get; }

        // Results
        public void MatchAborted()
        {
            // Both sides are marked aborted, and neither side is given a win.
            p1Results.UpdateForAbortedMatch();
            p2Results.UpdateForAbortedMatch();
        }

        public void Player1Disqualified() 
        {
            // A disqualification or a forfeit gives the other side a win by default rather than a
            // normal win, and the offending side gets its own separate update.
            p1Results.UpdateForDisqualification();
            p2Results.UpdateForWinByDefault();
        }

        public void Player1Forfeit() 
        {
            p1Results.UpdateForForfeit();
            p2Results.UpdateForWinByDefault();
        }

        public void Player1Wins()
        {
            // Only this method and Player2Wins record a played result, with a win on one side and
            // a loss on the other.
            p1Results.UpdateForWin();
            p2Results.UpdateForLoss();
        }

        public void Player2Disqualified() 
        {
            p1Results.UpdateForWinByDefault();
            p2Results.UpdateForDisqualification();
        }

        public void Player2Forfeit() 
        {
            p1Results.UpdateForWinByDefault();
            p2Results.UpdateForForfeit();
        }

        public void Player2Wins()
        {
            p1Results.UpdateForLoss();
            p2Results.UpdateForWin();
        }

        public void UpdatePlayer2(byte goodSportBonus, float levelBonusPercentage, uint prestigeBeforeMatch, LuckyDipRange range, ushort? skinId, byte winnerBonus)
        {
            // Overwrites player 2's bonuses, starting prestige, lucky-dip range, skin and winner
            // bonus in one step; player 1's results are left unchanged.
            p2Results.Update(goodSportBonus, levelBonusPercentage, prestigeBeforeMatch, range, skinId, winnerBonus);
        }
    }
}
