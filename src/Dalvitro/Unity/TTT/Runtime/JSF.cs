/*
 * Picks five random skin ids, different from each other where possible, and gives each one a slot
 * with a position and a z rotation. The constructor filters the candidates from n.JB(). It then
 * fills _skinIds one slot at a time, so each pick can be checked against the earlier ones.
 * Finally, CreateSlots pairs each id with its fixed placement.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Lanrimex.Unity.Core.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JSF
    {
        private readonly int[] _skinIds;

        public int DB { get; private set; }

        public HSF[] EB { get; private set; }

        public JSF(int i, FIB n, int o)
        {
            // Ids 0, o and 37 are never candidates. Leaving out 0 also keeps an unfilled _skinIds
            // entry, which defaults to 0, from matching a candidate.
            var candidates = n
                .JB()
                .Where(
                    skin =>
                    skin.IB != 0
                    && skin.IB != o
                    && skin.IB != 37
                )
                .ToArray();

            DB = i;
            _skinIds = new int[5];

            for (var slot = 0; slot < 5; slot++)
            {
                _skinIds[slot] = PickSkinId(slot, candidates);
            }

            CreateSlots();
        }

        private void CreateSlots()
        {
            EB = new HSF[5];

            // The slots mirror each other around the centre: x is ±0.226 and ±0.452, and z is 3.6,
            // 3.7 and 3.8 going outward. The left rotations of 36.2 and 18.5 are matched on the
            // right by 323.8 and 341.5, which are 360 minus them.
            EB[0] = new HSF(
                _skinIds[0],
                new Vector3(-0.452f, -0.082f, 3.8f),
                new Vector3?(new Vector3(0f, 0f, 36.20001f))
            );

            EB[1] = new HSF(
                _skinIds[1],
                new Vector3(-0.226f, -0.006f, 3.7f),
                new Vector3?(new Vector3(0f, 0f, 18.5f))
            );

            EB[2] = new HSF(
                _skinIds[2],
                new Vector3(0f, 0f, 3.6f)
            );

            EB[3] = new HSF(
                _skinIds[3],
                new Vector3(0.226f, -0.006f, 3.7f),
                new Vector3?(new Vector3(0f, 0f, 341.5f))
            );

            EB[4] = new HSF(
                _skinIds[4],
                new Vector3(0.452f, -0.082f, 3.8f),
                new Vector3?(new Vector3(0f, 0f, 323.8f))
            );
        }

        private int PickSkinId(int slot, [NotNull] IList<EIB> candidates)
        {
            bool taken;
            var attempts = 0;
            int index;

            do
            {
                taken = false;
                // With no candidates, Range(0, 0) returns 0 and indexing the empty array throws.
                index = UnityEngine.Random.Range(0, candidates.Count);

                // The loop includes the current slot, which still holds 0, so it never matches a
                // candidate.
                for (var previous = 0; previous <= slot; previous++)
                {
                    if (_skinIds[previous] != candidates[index].IB)
                    {
                        continue;
                    }

                    taken = true;

                    break;
                }

                if (!taken)
                {
                    return candidates[index].IB;
                }
            } while (++attempts < 500);

            // After 500 tries, the last draw is returned even if it is taken, so with fewer than
            // five candidates some slots repeat an id.
            return candidates[index].IB;
        }

        #region Nested

        public sealed class HSF
        {
            private Vector3 _position;
            private Vector3 _rotation;
            private int _skinId;
            private float _depth;

            public HSF(int i, Vector3 n, Vector3? o = null)
            {
                GB = i;
                EB = n;
                // A missing rotation becomes the zero vector, and HB copies the position's z. For
                // example, slot 2 gets rotation (0,0,0) and depth 3.6.
                FB = o ?? new Vector3();
                HB = n.z;
            }

            public Vector3 EB
            {
                get { return _position; }
                private set { _position = value; }
            }

            public Vector3 FB
            {
                get { return _rotation; }
                private set { _rotation = value; }
            }

            public int GB
            {
                get { return _skinId; }
                private set { _skinId = value; }
            }

            public float HB
            {
                get { return _depth; }
                private set { _depth = value; }
            }
        }

        #endregion
    }
}
