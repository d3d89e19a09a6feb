/*
 * Player 1's match results, which add lucky-dip skin unlocking to the shared base class.
 * TryUnlockingSkin passes the player's prestige, the current lucky-dip range and the current skin
 * to LuckyDipSkinUnlocker, then stores the skin it returns and whether that skin is new.
 */
using Dalvitro.Unity.TTT.Models.Repositories;

namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class VersusMatchResultsPlayer1 : VersusMatchResultsPlayer
    {
        readonly LuckyDipSkinUnlocker skinUnlocker;

        public VersusMatchResultsPlayer1(IBatSkinRepo skinRepo, ILuckyDipRepo luckyDipRepo, byte bestOf) : base(luckyDipRepo, bestOf)
        {
            skinUnlocker = new LuckyDipSkinUnlocker(skinRepo);
        }

        protected override void TryUnlockingSkin(ushort currentSkinId)
        {
            bool skinIsNew;
            ushort? newSkin;

            skinUnlocker.TryUnlockingSkin(Player.Prestige, LuckyDipRange, currentSkinId, out skinIsNew, out newSkin);

            // SkinId stays null when the unlocker returns no skin.
            SkinId = newSkin;
            SkinIsNew = skinIsNew;
        }
    }
}
