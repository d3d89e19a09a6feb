/*
 * Decides a player's lucky-dip skin. Once the given prestige reaches the range's Max, it draws a
 * skin that is still Locked from the repository, using each skin's Weight. If the drawn skin is
 * Locked, it calls Win on it and reports it as new; otherwise it falls back to a skin already
 * held. Results come back through out parameters, so callers get both the new-skin flag and the
 * nullable id from one call.
 */
using System.Linq;
using Dalvitro.Unity.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models.Repositories;

namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class LuckyDipSkinUnlocker
    {
        private readonly IBatSkinRepo skinRepo;

        public LuckyDipSkinUnlocker(IBatSkinRepo skinRepo)
        {
            this.skinRepo = skinRepo;
        }

        /// <summary>
        /// Example: with range.Max 500, a prestige of 520 draws a skin, while 499 returns false and
        /// null. A null range also returns false and null.
        /// </summary>
        public void TryUnlockingSkin(uint prestige, LuckyDipRange range, ushort currentSkinId, out bool skinIsNew, out ushort? skinId)
        {
            if (range != null && prestige >= range.Max)
            {
                var skin = this.SelectSkinForLuckyDip(currentSkinId);

                skinIsNew = skin.State == BatSkin.States.Locked;

                if (skinIsNew)
                {
                    skin.Win();
                }

                skinId = skin.Id;
                return;
            }

            skinIsNew = false;
            skinId = null;
        }

        private BatSkin SelectSkinForLuckyDip(ushort currentSkinId)
        {
            var lockedSkins = this.skinRepo
                .GetAll()
                .Where(s => s.State == BatSkin.States.Locked)
                .ToArray();

            // When nothing is locked, a random owned design other than gifted ones, LanrimexChamp
            // and the current one is shown again and is not new.
            if (lockedSkins.Length == 0) return this.skinRepo
                .GetAll()
                .Where(s => s.State != BatSkin.States.Gifted && s.Id != Repositories.BatSkinRepo.LanrimexChamp && s.Id != currentSkinId)
                .PickRandom();

            // Only skins whose State is Locked at this moment enter the draw, each with its own
            // Weight.
            WeightedList<BatSkin> wList = new WeightedList<BatSkin>(lockedSkins.Select(a => new Weighted<BatSkin>(a.Weight, a)).ToArray());
            return wList.GetRandom();
        }
    }
}
