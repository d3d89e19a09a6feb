/*
 * Double-buffered queue. Add enqueues into the current queue under a lock. ReadAndClear swaps
 * which queue is current, then copies and empties the previous one, so later Adds go to the other
 * queue.
 */
using System.Collections.Generic;

namespace Lanrimex.Core.Networking
{
    public class EventSink<T>
    {
        private readonly Queue<T> queue1, queue2;
        private Queue<T> current;
        private readonly object sync = new object();

        public EventSink()
        {
            queue1 = new Queue<T>();
            queue2 = new Queue<T>();
            current = queue1;
        }

        public void Add(T e)
        {
            lock (sync)
                current.Enqueue(e);
        }


        public T[] ReadAndClear()
        {
            var r = current;

            lock (sync)
                current = current == queue1 ? queue2 : queue1;

            var result = r.ToArray();
            r.Clear();
            return result;
        }
    }
}
