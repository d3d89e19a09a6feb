/*
 * Player 2's results receive their bonuses, starting prestige, lucky dip range and skin id all at
 * once through Update.
 */
using Dalvitro.Unity.TTT.Models.Multiplayer;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain
{
	public class ZoneFightResultsPlayer2 : ZoneFightResultsPlayer
	{
		public ZoneFightResultsPlayer2(ILuckyDipRepo luckyDipRepo) : base(luckyDipRepo)
		{
		}

		public void Update(byte goodSportBonus, float levelBonusPercentage, uint prestigeBeforeMatch, LuckyDipRange range, ushort? skinId, byte winnerBonus)
		{
			base.GoodSportBonus = goodSportBonus;
			base.LevelBonusPercentage = levelBonusPercentage;
			base.LuckyDipRange = range;
			base.PrestigeBeforeMatch = prestigeBeforeMatch;
			base.SkinId = skinId;
			base.WinnerBonus = winnerBonus;
		}

		/// <summary>
		/// Ignores the current skin and clears SkinId, so this unlock step leaves player 2 with no
		/// skin to award.
		/// </summary>
		protected override void TryUnlockingSkin(ushort currentSkinId)
		{
			base.SkinId = default(ushort?);
		}
	}
}
