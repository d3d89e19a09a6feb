/*
 * Reads values one after another from a byte array, keeping a cursor that each read advances by
 * the number of bytes it consumed. Multi-byte numbers go through BitConverter, so they follow the
 * running machine's byte order. Booleans are packed: the first DB call takes one whole byte and
 * later DB calls take its next bits, while the other reads carry on after that byte.
 */
using System;
using System.Text;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
    public sealed class NLE
    {
        private readonly byte[] buffer;
        private MLE bitReader;
        private int position;

        /// <summary>
        /// Keeps a reference to the caller's array rather than a copy, and starts the cursor at
        /// offset.
        /// </summary>
        public NLE(byte[] data, int offset = 0)
        {
            buffer = data;
            position = offset;
        }

        public bool DB()
        {
            // Only the first DB call consumes a byte, because the MLE is kept. For example, QLE's
            // two flags come from bits 0 and 1 of a single byte.
            if (bitReader == null) bitReader = FB();
            return bitReader.CB();
        }

        public byte EB()
        {
            byte result = buffer[position];
            position += 1;
            return result;
        }

        public MLE FB()
        {
            MLE result = new MLE(buffer[position]);
            position += 1;
            return result;
        }

        public short GB()
        {
            short result = BitConverter.ToInt16(buffer, position);
            position += 2;
            return result;
        }

        public long HB()
        {
            long result = BitConverter.ToInt64(buffer, position);
            position += 8;
            return result;
        }

        public QG IB()
        {
            // The two floats become x and y, with z left at zero, and eight bytes are consumed.
            Vector3 result = new Vector3(BitConverter.ToSingle(buffer, position), BitConverter.ToSingle(buffer, position + 4));
            position += 8;
            return QG.LB(result);
        }

        public float JB()
        {
            float result = BitConverter.ToSingle(buffer, position);
            position += 4;
            return result;
        }

        public ushort KB()
        {
            ushort result = BitConverter.ToUInt16(buffer, position);
            position += 2;
            return result;
        }

        public string LB()
        {
            // A ushort byte-length prefix comes first; a length of 0 yields an empty string after
            // consuming only the two prefix bytes.
            ushort length = KB();
            string result = Encoding.UTF8.GetString(buffer, position, length);
            position += length;
            return result;
        }

        public uint MB()
        {
            uint result = BitConverter.ToUInt32(buffer, position);
            position += 4;
            return result;
        }

        public Vector3 NB()
        {
            Vector3 result = new Vector3(BitConverter.ToSingle(buffer, position), BitConverter.ToSingle(buffer, position + 4), BitConverter.ToSingle(buffer, position + 8));
            position += 12;
            return result;
        }

        public Vector3 NB(byte factor)
        {
            // Each component is stored as an Int16 and divided by the multiplier from GK.IB, so
            // the vector takes six bytes instead of twelve.
            float multiplier = GK.IB(10, factor);
            Vector3 result = new Vector3(BitConverter.ToInt16(buffer, position) / multiplier, BitConverter.ToInt16(buffer, position + 2) / multiplier, BitConverter.ToInt16(buffer, position + 4) / multiplier);
            position += 6;
            return result;
        }

        public ushort? OB(ushort prev)
        {
            ushort next = KB();
            // The value is consumed either way; null means it equalled prev.
            return next == prev ? (ushort?) null : next;
        }

        public uint? PB(uint prev)
        {
            uint next = MB();
            return next == prev ? (uint?) null : next;
        }

        public sealed class MLE
        {
            private readonly byte bits;
            private int bitIndex;

            public MLE(byte data)
            {
                bits = data;
            }

            public bool CB()
            {
                const int mask = 1 << 0;
                // Bits are taken lowest first. For the byte 0b10, the first call tests 1 and
                // returns false, and the second tests 2 and returns true.
                int shift = mask << bitIndex;
                ++bitIndex;
                return (bits & shift) == shift;
            }
        }
    }
}
