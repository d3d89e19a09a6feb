/*
 * Holds player 2's score, which UpdateWith replaces rather than adds to.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain
{
	public class ZoneFightPlayer2ScoreCard
	{
		public uint Score { get; private set; }

		public void UpdateWith(uint points)
		{
			Score = points;
		}
	}
}
