/*
 * Display view of a MatchModel. Arena and best-of are copied once at construction, while the score
 * card and scorer details are read from the match on each call, so they reflect the latest score
 * update.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class MatchViewModel
	{
		readonly MatchModel match;

        public MatchViewModel(MatchModel match)
        {
            Arena = match.Arena;
            BestOf = match.BestOf;

			this.match = match;
        }

        public ArenaData Arena { get; private set; }
        public byte BestOf { get; private set; }

		public ISimpleScoreCard GetScoreCard()
		{
			var p1 = match.ScoreCard.Player1;
			var p2 = match.ScoreCard.Player2;

			// SimpleScoreCard receives only the games and points won by each side, player 1 first.
			return new SimpleScoreCard(p1.GamesWon, p1.PointsWon, p2.GamesWon, p2.PointsWon);
		}

		public ScorerModel GetScorerModel()
		{
			return new ScorerModel(
				match.Player1.Name, 
				match.Player2.Name,
				match.Player1.FlagCode, 
				match.Player2.FlagCode
			);
		}
    }

}
