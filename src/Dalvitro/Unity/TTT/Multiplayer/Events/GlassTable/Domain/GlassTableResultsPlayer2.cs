/*
 * Player two's results are set from supplied values. Update copies the good-sport bonus, level
 * bonus percentage, prestige, lucky-dip range, skin id and winner bonus in one call. The
 * skin-unlock override only clears SkinId, so if it runs after Update it discards the skin id
 * Update stored.
 */
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Models.Repositories;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    public class GlassTableResultsPlayer2 : GlassTableResultsPlayer
    {
        public GlassTableResultsPlayer2(ILuckyDipRepo luckyDipRepo) : base(luckyDipRepo)
        {
        }

        public void Update(byte goodSportBonus, float levelBonusPercentage, uint prestigeBeforeMatch, LuckyDipRange range, ushort? skinId, byte winnerBonus)
        {
            GoodSportBonus = goodSportBonus;
            LevelBonusPercentage = levelBonusPercentage;
            LuckyDipRange = range;
            PrestigeBeforeMatch = prestigeBeforeMatch;
            SkinId = skinId;
            WinnerBonus = winnerBonus;
        }

        protected override void TryUnlockingSkin(ushort currentSkinId)
        {
            SkinId = null;
        }
    }
}
