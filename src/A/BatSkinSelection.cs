/*
 * Chooses five skin ids for a bat at random, leaving out the skin in use and any skin with id 0.
 * It lays them out in five fixed slots mirrored around the centre. The constructor fills _skinIds
 * one slot at a time through PickSkinId, then CreateSlots builds the slots from those ids, so
 * Slots is set once the constructor returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.TTT.Runtime;

using UnityEngine;
using Random = UnityEngine.Random;

namespace A
{
    public sealed class BatSkinSelection
    {
        public sealed class SkinSlot
        {
            public SkinSlot(Int32 skinId, Vector3 position, Vector3? rotation = null)
            {
                SkinId = skinId;
                Position = position;
                // A missing rotation becomes zero, as for the centre slot.
                Rotation = rotation ?? default(Vector3);
                // Depth repeats the z position; BatFan uses it as the skin graphic's z.
                Depth = position.z;
            }

            public Vector3 Position { get; private set; }
            public Vector3 Rotation { get; private set; }
            public Int32 SkinId { get; private set; }
            public Single Depth { get; private set; }
        }

        private readonly Int32[] _skinIds;

        public BatSkinSelection(Int32 batId, QAB skins, Int32 currentSkinId)
        {
            var candidates = skins.IB()
                .Where(skin => skin.IB != 0 && !(skin.IB == currentSkinId))
                .ToArray();
            BatId = batId;
            _skinIds = new Int32[5];
            // Slots are filled in order because PickSkinId compares each pick against the entries
            // before it.
            for (Int32 i = 0; i < 5; i++)
            {
                _skinIds[i] = PickSkinId(i, candidates);
            }
            CreateSlots();
        }

        public Int32 BatId { get; private set; }

        public SkinSlot[] Slots { get; private set; }

        private void CreateSlots()
        {
            // Left and right slots mirror each other: x is ±0.226 and ±0.452, and the angles 18.5
            // and 36.2 on the left match 341.5 (360 − 18.5) and 323.8 (360 − 36.2) on the right.
            // The z position grows from 3.6 at the centre to 3.8 at the ends.
            Slots = new SkinSlot[5];
            Slots[0] = new SkinSlot(_skinIds[0], new Vector3(-0.452f, -0.082f, 3.8f), new Vector3?(new Vector3(0f, 0f, 36.20001f)));
            Slots[1] = new SkinSlot(_skinIds[1], new Vector3(-0.226f, -0.006f, 3.7f), new Vector3?(new Vector3(0f, 0f, 18.5f)));
            Slots[2] = new SkinSlot(_skinIds[2], new Vector3(0f, 0f, 3.6f), null);
            Slots[3] = new SkinSlot(_skinIds[3], new Vector3(0.226f, -0.006f, 3.7f), new Vector3?(new Vector3(0f, 0f, 341.5f)));
            Slots[4] = new SkinSlot(_skinIds[4], new Vector3(0.452f, -0.082f, 3.8f), new Vector3?(new Vector3(0f, 0f, 323.8f)));
        }

        private Int32 PickSkinId(Int32 slotIndex, IList<PAB> candidates)
        {
            Int32 attempts = 0;
            Int32 index;
            do
            {
                Boolean taken = false;
                index = Random.Range(0, candidates.Count);
                // The loop also reads _skinIds[slotIndex], which is still 0; no candidate has IB
                // 0, so that entry cannot match.
                for (Int32 j = 0; j <= slotIndex; j++)
                {
                    if (_skinIds[j] == candidates[index].IB)
                    {
                        taken = true;
                        break;
                    }
                }
                if (!taken)
                {
                    break;
                }
                attempts++;
            } while (attempts < 500);
            return candidates[index].IB;
        }
    }
}
