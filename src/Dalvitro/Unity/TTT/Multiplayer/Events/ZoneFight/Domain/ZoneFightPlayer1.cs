/*
 * Player 1 of a zone fight, which adds a fresh multiplier score card to the shared player wrapper.
 */
using Dalvitro.Unity.TTT.Models.Domain;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain
{
	public class ZoneFightPlayer1 : ZoneFightPlayer
	{
		public ZoneFightPlayer1(IPlayer player, ZoneFightResultsPlayer results) : base(player, results)
		{
			ScoreCard = new ZoneFightPlayer1ScoreCard();
		}

		public ZoneFightPlayer1ScoreCard ScoreCard { get; private set; }
	}
}
