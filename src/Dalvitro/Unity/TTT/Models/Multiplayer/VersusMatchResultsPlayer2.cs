/*
 * Player 2's match results, whose values are set from outside through Update rather than worked
 * out in this class.
 */
namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class VersusMatchResultsPlayer2 : VersusMatchResultsPlayer
    {
        public VersusMatchResultsPlayer2(ILuckyDipRepo luckyDipRepo, byte bestOf) : base(luckyDipRepo, bestOf)
        {
        }

        public void Update(byte goodSportBonus, float levelBonusPercentage, uint prestigeBeforeMatch, LuckyDipRange range, ushort? skinId, byte winnerBonus)
        {
            // All six values are replaced in one call, and none is checked.
            GoodSportBonus = goodSportBonus;
            LevelBonusPercentage = levelBonusPercentage;
            LuckyDipRange = range;
            PrestigeBeforeMatch = prestigeBeforeMatch;
            SkinId = skinId;
            WinnerBonus = winnerBonus;
        }

        protected override void TryUnlockingSkin(ushort currentSkinId)
        {
            // Player 2 never unlocks a skin here. This clears any SkinId set by Update, so running
            // it after Update loses that skin id.
            SkinId = null;
        }
    }
}
