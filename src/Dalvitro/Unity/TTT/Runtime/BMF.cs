/*
 * Picks five values from a matrix's entries, avoiding repeats, and pairs each with a fixed pose,
 * laying the five blocks out as a mirrored fan. The constructor filters the candidates, fills the
 * values slot by slot through NextInternal, and only then builds the blocks. SetBlocks therefore
 * has to run after all five values exist.
 */
using System.Linq;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BMF
    {
        // Properties

        public int Seed { get; private set; }

        public Block[] Blocks { get; private set; }

        // Fields

        private readonly int[] _values;

        // Constructor

        public BMF(int seed, WBB matrix, int skipValue)
        {
            // Entries whose IB is 0, equals skipValue or equals 37 never become candidates.
            // Excluding 0 also means a draw can never match a slot of _values that has not been
            // filled yet.
            var validBlocks =
                matrix.JB()
                    .Where(r => r.IB != 0 && r.IB != skipValue && r.IB != 37).ToArray();
            Seed = seed;
            _values = new int[5];
            for (var i = 0; i < 5; i++)
                _values[i] = NextInternal(i, validBlocks);

            SetBlocks();
        }

        #region Private Methods

        private void SetBlocks()
        {
            Blocks = new Block[5];
            // Poses mirror around the centre block: x is ±0.226 and ±0.452, z grows from 3.6 in
            // the centre to 3.8 at the ends, and the z rotations 36.2 and 323.8, or 18.5 and
            // 341.5, are equal and opposite tilts.
            Blocks[0] = new Block(_values[0], new Vector3(-0.452f, -0.082f, 3.8f), new Vector3(0, 0, 36.20001f));
            Blocks[1] = new Block(_values[1], new Vector3(-0.226f, -0.006f, 3.7f), new Vector3(0, 0, 18.5f));
            Blocks[2] = new Block(_values[2], new Vector3(0, 0, 3.6f));
            Blocks[3] = new Block(_values[3], new Vector3(0.226f, -0.006f, 3.7f), new Vector3(0, 0, 341.5f));
            Blocks[4] = new Block(_values[4], new Vector3(0.452f, -0.082f, 3.8f), new Vector3(0, 0, 323.8f));
        }

        private int NextInternal(int iteration, System.Collections.Generic.IList<VBB> validBlocks)
        {
            var times = 0;
            int nextInt;
            while (true)
            {
                var isDuplicate = false;
                // Unity's integer Random.Range excludes its upper bound, so the index stays inside
                // the candidate list.
                nextInt = Random.Range(0, validBlocks.Count);
                for (var i = 0; i <= iteration; i++)
                    if (_values[i] == validBlocks[nextInt].IB)
                    {
                        isDuplicate = true;
                        break;
                    }

                if (!isDuplicate)
                    break;
                times++;
                // After 500 rejected draws the last draw is kept even if it repeats a value. With
                // fewer than five distinct candidates, five values are still produced, some of
                // them repeated.
                if (times >= 500)
                    break;
            }

            return validBlocks[nextInt].IB;
        }

        #endregion

        # region Block

        public sealed class Block
        {
            // Properties

            public Vector3 Position { get; private set; }
            public Vector3 Rotation { get; private set; }
            public int Value { get; private set; }
            public float ZIncrease { get; private set; }

            // Constructor

            public Block(int value, Vector3 position, Vector3? localRotation = null)
            {
                Value = value;
                Position = position;
                Rotation = localRotation ?? Vector3.zero;
                ZIncrease = position.z;
            }
        }

        #endregion
    }
}
