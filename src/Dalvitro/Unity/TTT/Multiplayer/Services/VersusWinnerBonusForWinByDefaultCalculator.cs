using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Services
{
    /// <summary>
    /// Works out the part of an available bonus a player earns when the match ends by default, from
    /// games and points won so far.
    /// </summary>
    public class VersusWinnerBonusForWinByDefaultCalculator
    {
        public byte Calculate(byte availableBonus, byte firstTo, byte bestOf, int gamesWon, int gamesLost,
            int pointsWon, int pointsLost)
        {
            // Games needed to win, e.g. best of 5 gives 2.5 rounded up to 3.
            var roundsToWin = (bestOf * .5f).RoundUp();

            float previousGamesBonus = CalculatePreviousGames(availableBonus, roundsToWin, gamesWon, gamesLost);
            float lastGameBonus = CalculateLastGame(availableBonus, firstTo, pointsWon, pointsLost);

            // The unfinished game counts as one of the games needed, e.g. a third of its bonus
            // when 3 games are needed.
            var importanceOfLastGame = 1.0f / roundsToWin;
            var lastGameWeight = lastGameBonus * importanceOfLastGame;

            // With availableBonus 100, bestOf 3, games 1-0 and points 6-4 at first to 11: previous
            // 100*1*0.5=50, last 100*0.6*0.545≈32.7/2≈16.4, giving 66.
            return (byte) (previousGamesBonus + lastGameWeight).Round();
        }

        private float CalculateLastGame(byte availableBonus, byte firstTo, int won, int lost)
        {
            firstTo = GetFirstToRespectingTieBreakAndSuddenDeath(firstTo, won, lost);

            var matches = won + lost;
            // No games or points played gives a rate of zero rather than dividing by zero.
            var matchWinRate = matches == 0 ? 0 : won / (float) matches;

            var pointsWonRate = won / (float) firstTo;
            
            var weight = matchWinRate * pointsWonRate;

            return availableBonus * weight;
        }

        private float CalculatePreviousGames(byte availableBonus, float rtw, int won, int lost)
        {
            var matches = won + lost;
            var matchWinRate = matches == 0 ? 0 : won / (float) matches;

            var gamesWonRate = won / rtw;
            
            var weight = matchWinRate * gamesWonRate;

            return availableBonus * weight;
        }

        /* The Best of 3 and Race to 11 rules do account for issues such as ties and extended rallies, if the score is tied at 10 
         * or deuce, the player needs to be ahead by 2 instead of 1 to win the match. E.g:
		 * Tie: players reach a tie of 10 or more, the first to be ahead by 2 wins
		 * Sudden death (deuce): player reaches 15 and wins by reaching 16 (ahead by 2) 
		*/
        private byte GetFirstToRespectingTieBreakAndSuddenDeath(byte firstTo, int won, int lost)
        {
	        var maxPoints = Math.Max(won, lost);
	        var minPoints = Math.Min(won, lost);
	        
            // Once either side has 11, the target becomes two past the leader less the lead,
            // capped at 16; e.g. 12-11 gives 13.
            if (maxPoints >= 11)
                firstTo = (byte) (maxPoints + 2 - (maxPoints - minPoints)).Cap(16);

            return firstTo;
        }
    }
}
