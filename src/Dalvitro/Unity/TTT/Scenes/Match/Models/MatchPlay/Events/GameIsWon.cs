/*
 * Umpire event naming the player who won a game.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.PointRules.Events;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.Events
{
	public class GameIsWon: IUmpireEvent
	{
		public GameIsWon( IPlayer winner)
		{
			Winner = winner;
		}

		public IPlayer Winner { get; private set; }
	}
}
