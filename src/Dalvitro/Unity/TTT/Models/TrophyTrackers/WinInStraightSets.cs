/*
 * Checks a score card: it fails when player one has won exactly one game, and otherwise passes
 * only if player two has won no games.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;

namespace Dalvitro.Unity.TTT.Models.TrophyTrackers
{
    public class WinInStraightSets : TrophyTracker
    {
        public WinInStraightSets(int id, Action<int> onTrophyWon)
            : base(id, onTrophyWon)
        {
        }
        protected override bool Test(IScoreCard scoreCard)
        {
            if (scoreCard.P1.Match.GamesWon == 1) return false;

            return scoreCard.P2.Match.GamesWon == 0;
        }
    }
}
