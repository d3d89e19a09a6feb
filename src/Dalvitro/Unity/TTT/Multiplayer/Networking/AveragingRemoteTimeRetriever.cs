/*
 * Repeatedly asks the network for the remote time delta and exposes the mean of recent deltas
 * through RemoteClock. Requests form a chain: each reply or timeout schedules the next after 0.03
 * s, with a pause of interval seconds after every batch-th one. A loop counter tags each chain, so
 * callbacks left from a chain started before a Stop do nothing once Start begins a new one. Stop
 * and disposal only clear the running flag; requests already in flight end themselves on their
 * next check.
 */
using System.Collections.Generic;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
    public class AveragingRemoteTimeRetriever : YObject, IRemoteTimeRetriever
    {
        private readonly ushort batch;
        private readonly float interval;
        /// <summary>
        /// Recent deltas, oldest first; OnRetrieved keeps at most 101.
        /// </summary>
        private readonly LinkedList<int> list;
        private readonly INetwork network;
        /// <summary>
        /// Read by the RemoteClock lambda, so the clock sees each new average without being
        /// rebuilt.
        /// </summary>
        private int average;
        private int count;
        private int loop;
        private bool running;

        public AveragingRemoteTimeRetriever(IDisposer disposer, INetwork network, ushort batch, float interval)
            : base(disposer)
        {
            this.network = network;
            this.batch = batch;
            this.interval = interval;
            list = new LinkedList<int>();
            RemoteClock = new RemoteClock(() => average);
        }

        public RemoteClock RemoteClock { get; private set; }

        /// <summary>
        /// Clears the samples but leaves average at its last value until the next reply recomputes
        /// it.
        /// </summary>
        public void Reset()
            => list.Clear();

        public void Start()
        {
            if(running)
                return;

            running = true;
            // A new loop; one left from before a Stop sees the change and ends.
            loop++;
            MakeRequest();
        }

        public void Stop()
            => running = false;

        private int CalculateAverage()
        {
            var count = list.Count;

            if(count == 0)
                return 0;

            var sum = 0;

            // Example: deltas 10 and 11 give sum 21; 21 / 2f is 10.5, truncated to 10.
            list.ForEach(d => sum += d);

            return (int) (sum / (float) count);
        }

        private void MakeRequest()
        {
            if(!running)
                return;

            var current = loop;
            // Both callbacks compare the loop captured here with the current one, so a reply to a
            // request from an older chain is dropped.
            network.RequestRemoteTime(rt => { if(current == loop) OnRetrieved(rt); },
                                      () => { if(current == loop) OnTimeOut(); });
        }

        protected override void OnDispose()
            => running = false;

        private void OnRetrieved(RemoteTime rt)
        {
            if(!running)
                return;

            // At 101 entries the oldest is removed before the new one is added, so the count stays
            // at 101.
            if(list.Count > 100)
                list.RemoveFirst();

            list.AddLast(rt.Delta);

            average = CalculateAverage();

            Reschedule();
        }

        private void OnTimeOut()
        {
            if(!running)
                return;

            Reschedule();
        }

        private void Reschedule()
        {
            var wait = 0.03f;

            // Example with batch 5: counts 5, 10, 15 wait interval seconds, all others 0.03 s;
            // count is never reset, so the rhythm carries over across Start calls.
            if(++count%batch == 0)
                wait = interval;

            var current = loop;
            // Checks loop again because a Stop and Start may happen during the wait.
            Wait.For(wait).Then(() => { if(current == loop) MakeRequest(); });
        }
    }
}
