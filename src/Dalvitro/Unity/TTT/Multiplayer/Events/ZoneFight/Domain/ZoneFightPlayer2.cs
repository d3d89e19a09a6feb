/*
 * Player 2 of a zone fight, which adds a fresh ZoneFightPlayer2ScoreCard to the shared player
 * wrapper.
 */
using Dalvitro.Unity.TTT.Models.Domain;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain
{
	public class ZoneFightPlayer2 : ZoneFightPlayer
	{
		public ZoneFightPlayer2(IPlayer player, ZoneFightResultsPlayer results) : base(player, results)
		{
			ScoreCard = new ZoneFightPlayer2ScoreCard();
		}

		public ZoneFightPlayer2ScoreCard ScoreCard { get; private set; }
	}
}
