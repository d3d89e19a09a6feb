/*
 * Wraps a single position, converted from bytes by PME.AB starting at offset 0 and back to bytes
 * by PME.BB in TD.
 */
using UnityEngine;

namespace A
{
    public sealed class RLE : JEE
    {
        private Vector3 position;

        public RLE(Vector3 position)
        {
            LG = position;
        }

        public RLE(byte[] data)
        {
            LG = PME.AB(data, 0);
        }

        public override byte RD => 7;

        public Vector3 LG
        {
            get { return position; }
            private set { position = value; }
        }

        protected override byte[] TD()
        {
            return PME.BB(LG);
        }
    }
}
