/*
 * Umpire event naming the player who won the match.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.PointRules.Events;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.Events
{
	public class MatchIsWon: IUmpireEvent
	{
		public MatchIsWon( IPlayer winner)
		{
			Winner = winner;
		}

		public IPlayer Winner { get; private set; }
	}
}
