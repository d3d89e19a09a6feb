/*
 * Player one's results. When the base asks for a skin unlock, it delegates to a
 * LuckyDipSkinUnlocker, passing the player's prestige, the lucky-dip range and the current skin.
 * It then stores the returned skin id and whether the skin is new.
 */
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Models.Repositories;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    public class GlassTableResultsPlayer1 : GlassTableResultsPlayer
    {
        readonly LuckyDipSkinUnlocker skinUnlocker;

        public GlassTableResultsPlayer1(IBatSkinRepo skinRepo, ILuckyDipRepo luckyDipRepo) : base(luckyDipRepo)
        {
            skinUnlocker = new LuckyDipSkinUnlocker(skinRepo);
        }

        protected override void TryUnlockingSkin(ushort currentSkinId)
        {
            bool won;
            ushort? skin;

            skinUnlocker.TryUnlockingSkin(Player.Prestige, LuckyDipRange, currentSkinId, out won, out skin);
            SkinId = skin;
            SkinIsNew = won;
        }
    }
}
