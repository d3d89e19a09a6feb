/*
 * Scores a zone fight outcome for a player by passing the outcome and a winner bonus to the base
 * results class. Player 1 also tries to unlock a skin through the lucky dip.
 */
using Dalvitro.Unity.TTT.Models.Repositories;
using Dalvitro.Unity.TTT.Models.Multiplayer;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain
{
	public abstract class ZoneFightResultsPlayer : MatchResultsPlayer<ZoneFightPlayer>
	{
		const int winnerBonus = 50;

		protected ZoneFightResultsPlayer(ILuckyDipRepo luckyDipRepo)
			: base(luckyDipRepo) { Outcome = MatchOutcomes.None; }

		public void UpdateForForfeit() { base.UpdateForNaughtyPlayer(MatchOutcomes.Forfeited); }
		public void UpdateForLoss() { base.UpdateForGoodPlayer(MatchOutcomes.Lost, 0); }
		public void UpdateForWin() { base.UpdateForGoodPlayer(MatchOutcomes.Won, winnerBonus); }
		/// <summary>
		/// The 50-point bonus is scaled by the time remaining and truncated by the byte cast, so
		/// 0.5 gives 25 and 0.99 gives 49.
		/// </summary>
		public void UpdateForWinByDefault(float normalisedTimeRemaining) { base.UpdateForGoodPlayer(MatchOutcomes.WonByDefault, (byte) (winnerBonus * normalisedTimeRemaining)); }

		/// <summary>
		/// An aborted match earns 5 good-sport points. Every other outcome passed here earns 10.
		/// </summary>
		protected override byte GetGoodSportBonus(MatchOutcomes outcome)
		{
			if(outcome == MatchOutcomes.Aborted) return 5;
			return 10;
		}
	}

	public class ZoneFightResultsPlayer1 : ZoneFightResultsPlayer
	{
		readonly LuckyDipSkinUnlocker skinUnlocker;

		public ZoneFightResultsPlayer1(IBatSkinRepo skinRepo, ILuckyDipRepo luckyDipRepo)
			: base(luckyDipRepo) { this.skinUnlocker = new LuckyDipSkinUnlocker(skinRepo); }

		protected override void TryUnlockingSkin(ushort currentSkinId)
		{
			bool skinIsNew;
			ushort? skinId;

			// Both out values are stored as they come back, so a null skin id from the unlocker is
			// kept as null in SkinId.
			skinUnlocker.TryUnlockingSkin(Player.Prestige, LuckyDipRange, currentSkinId, out skinIsNew, out skinId);

			this.SkinId = skinId;
			this.SkinIsNew = skinIsNew;
		}
	}
}
