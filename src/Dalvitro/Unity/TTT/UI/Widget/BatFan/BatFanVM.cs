/*
 * Picks five distinct random bat skins and pairs each one with a fixed fan pose. The constructor
 * filters the repository's skins and fills randSkinId slot by slot through GetRandomSkinId. It
 * then calls CreateBats, which reads randSkinId, so the slots must be filled first.
 */
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Repositories;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widget.BatFan {
    public class BatFanVM {
        readonly int[] randSkinId;

        public BatFanVM(
            int batId,
            IBatSkinRepo repo,
            int currSkinId) {
            // Skin ids 0 and 37 and the current skin are never offered. Because 0 is excluded, the
            // unfilled zero slots of randSkinId can never match a candidate.
            var available = repo.GetAll().Where(
                s => s.Id != 0 && s.Id != currSkinId && s.Id != 37).ToArray();

            BatId = batId;
            randSkinId = new int[5];
            for (var i = 0; i < 5; i++) {
                randSkinId[i] = GetRandomSkinId(i, available);
            }

            CreateBats();
        }

        public int BatId { get; private set; }
        public Bat[] Bats { get; private set; }

        void CreateBats() {
            // The poses mirror around the centre bat. Their x values are ±0.226 and ±0.452, and
            // their z-rotations are 18.5/341.5 (that is, -18.5) and 36.2/323.8 (-36.2). Depth is
            // 3.6 in the middle and rises to 3.8 at the edges.
            Bats = new Bat[5];
            Bats[0] = new Bat(randSkinId[0], new Vector3(-0.452f, -0.082f, 3.8f),
                new Vector3(0, 0, 36.20001f));
            Bats[1] = new Bat(randSkinId[1], new Vector3(-0.226f, -0.006f, 3.7f),
                new Vector3(0, 0, 18.5f));
            Bats[2] = new Bat(randSkinId[2], new Vector3(0, 0, 3.6f));
            Bats[3] = new Bat(randSkinId[3], new Vector3(0.226f, -0.006f, 3.7f),
                new Vector3(0, 0, 341.5f));
            Bats[4] = new Bat(randSkinId[4], new Vector3(0.452f, -0.082f, 3.8f),
                new Vector3(0, 0, 323.8f));
        }

        int GetRandomSkinId(int i, IList<BatSkin> availableSkinIds) {
            var tryCount = 0;
            while (true) {
                var a = false;
                // Unity's integer Random.Range excludes the max, so q is a valid index. The list
                // needs at least one skin, or the indexing below fails.
                var q = Random.Range(0, availableSkinIds.Count);

                // Checks slots 0 through i; slot i still holds 0, which no candidate can equal.
                for (var j = 0; j <= i; j++) {
                    if (randSkinId[j] == availableSkinIds[q].Id) {
                        a = true;
                        break;
                    }
                }

                if (!a) {
                    return availableSkinIds[q].Id;
                }

                ++tryCount;
                // After 500 repeated hits the duplicate is returned anyway, so with fewer than
                // five available skins the fan repeats skins instead of looping forever.
                if (tryCount >= 500) {
                    return availableSkinIds[q].Id;
                }
            }
        }

        public class Bat {
            public Bat(int skinId, Vector3 position, Vector3? rotation = null) {
                SkinId = skinId;
                Position = position;
                Rotation = rotation ?? Vector3.zero;
                ZOrder = position.z;
            }

            public Vector3 Position { get; private set; }
            public Vector3 Rotation { get; private set; }
            public int SkinId { get; private set; }
            public float ZOrder { get; private set; }
        }
    }
}
