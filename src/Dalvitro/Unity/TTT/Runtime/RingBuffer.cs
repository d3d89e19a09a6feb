/*
 * Keeps the most recent items in a fixed array, overwriting the oldest once full, and returns them
 * oldest first. head is the next slot to write and last is the slot just written. count is the
 * total number of adds and keeps growing past the capacity.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
    // Define an efficient Circular Buffer of type A
    public sealed class RingBuffer<A>
    {
        private readonly A[] buffer;
        private int head;
        private int last;
        private int count;

        public RingBuffer(int size)
        {
            buffer = new A[size];
            count = 0;
            last = 0;
            head = 0;
        }

        /// <summary>
        /// Example with size 3: after a, b, c, d the array is [d, b, c], head is 1, last is 0 and
        /// count is 4.
        /// </summary>
        public void Add(A item)
        {
            count++;
            last = head;
            buffer[head] = item;
            head = ((head + 1) >= buffer.Length) ? 0 : head + 1;
        }

        public void Clear()
        {
            System.Array.Clear(buffer, 0, buffer.Length);
            count = 0;
            last = 0;
            head = 0;
        }

        public IList<A> ToList()
        {
            if (count == 0)
                return new List<A>();

            // Wrapped case: the oldest item sits at head, so copy from head to the end, then from
            // 0 up to head. The example above gives [b, c, d].
            if (count > buffer.Length)
            {
                var length = buffer.Length;
                var array = new A[length];
                var tailSource = head;
                var headSource = 0;
                var tailTarget = 0;
                var headTarget = length - head;
                var tailLength = length - head;
                var headLength = head;

                Array.Copy(buffer, tailSource, array, tailTarget, tailLength);
                Array.Copy(buffer, headSource, array, headTarget, headLength);

                return array.ToList();
            }
            else
            {
                // Not wrapped, so slots 0 through last hold every item in order. With exactly size
                // adds (count 3 for size 3), last is 2 and all three come back.
                var size = last + 1;
                var array = new A[size];
                Array.Copy(buffer, array, size);
                return array.ToList();
            }
        }
    }
}
